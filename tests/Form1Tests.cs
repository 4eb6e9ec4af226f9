/*
 * Drives the main window by finding its controls by name and clicking them with PerformClick. The
 * tests then check the grid, the files written next to the program and the Turkish report viewer
 * against two known customer rows. The constructor writes those rows through the CustomersTable
 * fixture before each test, and the fixture puts the table's earlier rows back when the class is
 * done. Tests run one at a time across the assembly because they share the database,
 * Settings.Default and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LocReport.Properties;
using Microsoft.Reporting.WinForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LocReport.Tests {
    /// <summary>
    /// The main window's buttons, clicked on a shown Form1.
    /// </summary>
    public class Form1Tests : IClassFixture<CustomersTable> {
        /// <summary>
        /// Assertions compare against these rows in this order, cell by cell as strings, so the
        /// data must come back as TST01 and then TST02.
        /// </summary>
        private static readonly string[][] rows = {
            new[] { "TST01", "Test Kitap Evi", "Turkey" },
            new[] { "TST02", "Probe Traders", "Norway" } };
        private readonly CustomersTable customers;

        public Form1Tests(CustomersTable customers) {
            this.customers = customers;
            // xUnit builds a new Form1Tests for each test but shares one CustomersTable for the
            // whole class. Writing here gives every test the same two rows, even after an earlier
            // test emptied the table.
            customers.Write(rows);
        }

        [Fact]
        public void GetDataShowsTheTableRowsAndAnEmptyTable() {
            using (Form1 form = Shown()) {
                Click(form, "btnGetData");
                DataGridView grid = (DataGridView)form.Controls["dataGridView1"];
                Assert.Equal(3, grid.Columns.Count);
                Assert.Equal(rows, Cells(grid));

                // Write with no rows only deletes, leaving the CUSTOMERS table empty.
                customers.Write();
                Click(form, "btnGetData");
                Assert.Empty(Cells(grid));
            }
        }

        [Fact]
        public void GetDataWorksOnceTheDatabaseIsBack() {
            string connectionString = Settings.Default.ConnectionString;
            using (Form1 form = Shown()) {
                DataGridView grid = (DataGridView)form.Controls["dataGridView1"];
                // The click with the bad port is expected to throw. The finally restores the
                // setting even if that assertion fails, since Settings.Default is shared by the
                // clicks after it and by later tests.
                Settings.Default["ConnectionString"] = connectionString + ";Port=1";
                try {
                    Assert.ThrowsAny<Exception>(() => Click(form, "btnGetData"));
                }
                finally {
                    Settings.Default["ConnectionString"] = connectionString;
                }
                Click(form, "btnGetData");
                Assert.Equal(rows, Cells(grid));

                // This ends, on the server, any connection Form1 keeps open. The next click is
                // expected to throw and the one after it to work, so Form1 must recover from a
                // connection that was dropped under it.
                customers.DropConnections();
                Assert.ThrowsAny<Exception>(() => Click(form, "btnGetData"));
                Click(form, "btnGetData");
                Assert.Equal(rows, Cells(grid));
            }
        }

        [Fact]
        public void GenerateSchemaWritesReport1Xsd() {
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(WrittenBy("btnGenerateSchema", "Report1.xsd"));
            Assert.Equal("DSCUSTOMERS", ds.DataSetName);
            Assert.Equal(new[] { "CUSTOMERID", "COMPANYNAME", "COUNTRY" },
                ds.Tables["CUSTOMERTABLE"].Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpper()));
            Assert.Equal(0, ds.Tables["CUSTOMERTABLE"].Rows.Count);
        }

        [Fact]
        public void GenerateXmlDataWritesTheRows() {
            DataSet ds = new DataSet();
            ds.ReadXml(WrittenBy("btnGenerateXmlData", "Report1.xml"));
            Assert.Equal("DSCUSTOMERS", ds.DataSetName);
            Assert.Equal(rows, ds.Tables["CUSTOMERTABLE"].Rows.Cast<DataRow>()
                .Select(r => r.ItemArray.Cast<string>().ToArray()));
        }

        [Fact]
        public void RunLocalReportOpensTheTurkishViewerWithTheRows() {
            using (Form1 form = Shown()) {
                Click(form, "btnRunLocalReport2");
                // Last picks the viewer opened most recently, and the using block disposes it so
                // it does not stay in Application.OpenForms for later tests.
                using (ReportViewerForm viewer = Application.OpenForms.OfType<ReportViewerForm>().Last()) {
                    Assert.Equal("Customer Report", viewer.Text);
                    ReportViewer reportViewer = (ReportViewer)viewer.Controls["reportViewer"];
                    // Index 0 is the toolbar because ReportViewer adds it before the grid and the
                    // message label.
                    ToolStrip toolStrip = (ToolStrip)reportViewer.Controls[0];
                    Assert.Equal("Bul", toolStrip.Items["find"].Text);
                    Assert.Equal("Girilen metni bul", toolStrip.Items["find"].ToolTipText);
                    Assert.Equal("Sonraki", toolStrip.Items["findNext"].Text);
                    Assert.Equal("İlk Sayfa", toolStrip.Items["firstPage"].ToolTipText);
                    // The stub viewer gives find and findNext no image, so these assertions need
                    // the viewer form to set them.
                    Assert.NotNull(toolStrip.Items["find"].Image);
                    Assert.NotNull(toolStrip.Items["findNext"].Image);
                    Assert.Equal(rows, Cells(reportViewer.Controls.OfType<DataGridView>().Single()));
                }
            }
        }

        private static Form1 Shown() {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        private static void Click(Form form, string button) {
            ((Button)form.Controls[button]).PerformClick();
        }

        /// <summary>
        /// Clicks a button that writes a file next to the program and says so; returns the file.
        /// </summary>
        private static string WrittenBy(string button, string fileName) {
            string path = Path.Combine(Application.StartupPath, fileName);
            // Deleting first makes sure a file left by an earlier run cannot let the test pass.
            File.Delete(path);
            using (Form1 form = Shown())
                Assert.Equal(new[] { "Info" }, ClosingMessages(() => Click(form, button)));
            return path;
        }

        private static string[][] Cells(DataGridView grid) {
            // IsNewRow skips the grid's empty row for user entry when the grid allows adding rows.
            // A cell that is not a string makes the cast throw.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
        }

        /// <summary>
        /// Runs an action that shows modal messages, closes them, and returns their captions.
        /// </summary>
        private static List<string> ClosingMessages(Action action) {
            // Forms already open, such as the main window, are left alone; only forms that appear
            // during the action are closed.
            List<Form> known = Application.OpenForms.Cast<Form>().ToList();
            List<string> captions = new List<string>();
            // Tick runs on the UI thread through the message loop, which keeps running while a
            // modal form is shown. It closes that form about 100 ms after it opens, and the action
            // can then return. If the action shows nothing modal, no tick runs before the timer is
            // disposed and the list stays empty.
            using (Timer timer = new Timer { Interval = 100 }) {
                timer.Tick += (s, e) => {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Except(known).ToList()) {
                        captions.Add(f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }
    }
}
