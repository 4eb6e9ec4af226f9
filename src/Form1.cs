using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Reporting.WinForms;

namespace LocReport {
    /// <summary>
    /// Main form for localization demo.
    /// </summary>
    public partial class Form1 : Form {
        /// <summary>
        /// Connection used for preparing report data.
        /// </summary>
        private DbConnection cnn = null;
        /// <summary>
        /// Command used for preparing report data.
        /// </summary>
        private DbCommand cmd = null;
        /// <summary>
        /// Dataset used as source for data report.
        /// </summary>
        private DataSet dsReport = null;
        /// <summary>
        /// Name of the source data set.
        /// </summary>
        private string dataSetName = "DSCUSTOMERS";
        /// <summary>
        /// Name of the source data table.
        /// </summary>
        private string dataTableName = "CUSTOMERTABLE";

        /// <summary>
        /// Creates a new instance of Form1.
        /// </summary>
        public Form1() {
            InitializeComponent();
        }

        /// <summary>
        /// Open the connection to database.
        /// </summary>
        /// <returns>True if connection has been established.</returns>
        private bool getConnection() {
            // The connection and its command are created once and reused while the connection is
            // open, so an open cnn also means cmd is set.
            if (cnn != null && cnn.State == ConnectionState.Open)
                return true;

            //MSSQL Connection
            string provider = Properties.Settings.Default.Provider;
            string connectionString = Properties.Settings.Default.ConnectionString;
            // The provider is looked up by invariant name, so the rest of the class uses only the
            // Db* base types.
            DbProviderFactory dbFactory = DbProviderFactories.GetFactory(provider);
            cnn = dbFactory.CreateConnection();
            cnn.ConnectionString = connectionString;
            // An exception from Open is not caught here and reaches the button handler that
            // started the load.
            cnn.Open();
            cmd = cnn.CreateCommand();
            return true;
        }

        /// <summary>
        /// Test data access.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void btnGetData_Click(object sender, EventArgs e) {
            getData();
        }

        /// <summary>
        /// Get data set and show as grid data.
        /// </summary>
        /// <returns>True on success.</returns>
        private bool getData() {
            getReportDataSet(ref dsReport, dataSetName, dataTableName);
            // Tables[0] is the single table that dataReadertoDataset adds.
            dataGridView1.DataSource = dsReport.Tables[0];
            return true;
        }

        /// <summary>
        /// Get data set for report.
        /// </summary>
        /// <param name="ds">Destination data set.</param>
        /// <param name="dsName">Name of the destination data set.</param>
        /// <param name="tableName">Name of the destination data table.</param>
        /// <returns>True on success.</returns>
        private bool getReportDataSet(ref DataSet ds, string dsName, string tableName) {
            getConnection();
            cmd.CommandType = System.Data.CommandType.Text;
            // These three columns define the schema written to Report1.xsd and the fields the
            // report can bind to.
            cmd.CommandText = "SELECT CUSTOMERID , COMPANYNAME,COUNTRY FROM CUSTOMERS";
            DbDataReader dr = cmd.ExecuteReader();
            ds = new DataSet();
            // Because ds is passed by ref, the caller's dsReport field is replaced with a new data
            // set on every call.
            ds = dataReadertoDataset(dr,dsName,tableName);
            return true;
        }

        /// <summary>
        /// Convert data reader to data set.
        /// </summary>
        /// <param name="dr">Reader.</param>
        /// <param name="dataSetName">Name of the destination data set.</param>
        /// <param name="tableName">Name of the destination data table.</param>
        /// <returns>Data set represented by reader.</returns>
        private DataSet dataReadertoDataset(DbDataReader dr, string dataSetName, string tableName) {
            bool more = true;
            DataSet myDataSet = new DataSet();
            DataTable dtSchema = new DataTable();
            dtSchema.TableName = tableName;
            // DataTable.Load consumes the current result set and moves the reader on, so the
            // reader's state afterwards decides whether the loop runs.
            dtSchema.Load(dr);

            while (more) {
                if (dr.IsClosed == false) {

                    more = dr.NextResult();
                }
                else {
                    more = false;
                }

                if (more) {

                    // Each further result set replaces dtSchema, so only the last table loaded
                    // reaches the data set.
                    dtSchema = new DataTable();
                    dtSchema.TableName = tableName;
                    dtSchema.Load(dr);
                }

            }

            // Columns built from a reader may carry the source's not-null and read-only flags.
            // Clearing them lets the table be edited and written out without constraint errors.
            foreach (DataColumn dc in dtSchema.Columns) {

                dc.AllowDBNull = true;
                dc.ReadOnly = false;
            }
            myDataSet.Tables.Add(dtSchema);

            // Only an empty name falls back to the table's string form. A null name does not match
            // and is assigned as is.
            if (dataSetName == "") {
                myDataSet.DataSetName = dtSchema.ToString();
            }
            else {
                myDataSet.DataSetName = dataSetName;
            }
            return myDataSet;
        }

        /// <summary>
        /// Generate schema file project folder.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void btnGenerateSchema_Click(object sender, EventArgs e) {
            generateSchema();
        }

        /// <summary>
        /// Get project source folder.
        /// </summary>
        /// <returns>Project source folder.</returns>
        private string getProjectSourcePath() {
            string projSrcPath = Application.StartupPath;
            // Strips the build output folder so files land in the project folder, e.g.
            // C:\src\LocReport\bin\Debug becomes C:\src\LocReport. The match is case-sensitive,
            // and any other startup path is returned unchanged.
            projSrcPath=projSrcPath.Replace("\\bin\\Debug","");
            projSrcPath = projSrcPath.Replace("\\bin\\Release", "");
            return projSrcPath;
        }

        /// <summary>
        /// Generate schema file in project folder.
        /// </summary>
        /// <returns>True on success.</returns>
        private bool generateSchema() {
            getReportDataSet(ref dsReport, dataSetName, dataTableName);
            string schemaName = getProjectSourcePath() + "\\Report1.xsd";
            // WriteXmlSchema overwrites an existing Report1.xsd.
            dsReport.WriteXmlSchema(schemaName);
            MessageBox.Show("Done","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
             return true;
        }

        /// <summary>
        /// Generate xml data file in project folder.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments.</param>
        private void btnGenerateXmlData_Click(object sender, EventArgs e) {
            generateXMLData();
        }

        /// <summary>
        /// Generate xml data file in project folder.
        /// </summary>
        /// <returns>True on success.</returns>
        private bool generateXMLData() {
            getReportDataSet(ref dsReport, dataSetName, dataTableName);
            string xmlName = getProjectSourcePath() + "\\Report1.xml";
            // WriteXml with no mode writes the rows only, without the schema.
            dsReport.WriteXml(xmlName);
            MessageBox.Show("Done", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private void btnRunLocalReport2_Click(object sender, EventArgs e) {
            // Data is fetched again on each click, so the report shows the current table contents.
            getReportDataSet(ref dsReport, dataSetName, dataTableName);
            string reportPath = getProjectSourcePath() + "\\Report1.rdlc";
            ReportViewerForm frm = new ReportViewerForm();
            // The source name becomes "DSCUSTOMERS_CUSTOMERTABLE". It must match the data set name
            // inside Report1.rdlc, or the report cannot find its data.
            frm.InitializeReport("Customer Report", "Customers", reportPath,
                new ReportDataSource(dataSetName + "_" + dataTableName, dsReport.Tables[0]));
            frm.WindowState = FormWindowState.Maximized;
            // Show is non-modal and a new form is created each time, so several viewers can be
            // open at once.
            frm.Show();
        }
    }
}
