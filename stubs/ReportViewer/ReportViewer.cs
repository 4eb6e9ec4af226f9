// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms): a toolbar with the
// viewer's items and texts over a grid that shows the rows of the report's data set. It does no
// paging, export, print, find or zoom.
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms {
    /// <summary>
    /// Shows a local report under the viewer's toolbar.
    /// </summary>
    public class ReportViewer : UserControl {
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripComboBox zoom = new ToolStripComboBox { Name = "zoom" };
        private readonly DataGridView grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false };
        private readonly Label message = new Label { TextAlign = ContentAlignment.MiddleCenter, Visible = false };
        private IReportViewerMessages messages = new EnglishMessages();

        public ReportViewer() {
            ToolStripDropDownButton export = new ToolStripDropDownButton("E") { Name = "export" };
            foreach (string format in new[] { "Excel", "PDF", "Word" })
                export.DropDownItems.Add(new ToolStripMenuItem(format) { Tag = new RenderingExtension(format) });
            zoom.Items.AddRange(new object[] { "", "", "500%", "200%", "150%", "100%", "75%", "50%", "25%" });
            zoom.SelectedIndex = 5;
            toolStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("[=]") { Name = "parameterArea" },
                new ToolStripButton("[#]") { Name = "documentMap" },
                new ToolStripButton("|<") { Name = "firstPage" },
                new ToolStripButton("<") { Name = "previousPage" },
                new ToolStripTextBox { Name = "currentPage", Text = "1", AutoSize = false, Width = 30 },
                new ToolStripLabel { Name = "pageOf" },
                new ToolStripLabel("1") { Name = "totalPages" },
                new ToolStripButton(">") { Name = "nextPage" },
                new ToolStripButton(">|") { Name = "lastPage" },
                new ToolStripButton("<-") { Name = "back" },
                new ToolStripButton("x") { Name = "stop" },
                new ToolStripButton("R") { Name = "refresh" },
                new ToolStripButton("P") { Name = "print" },
                new ToolStripButton("[P]") { Name = "printLayout" },
                new ToolStripButton("[S]") { Name = "pageSetup" },
                export, zoom,
                new ToolStripTextBox { Name = "textToFind", AutoSize = false, Width = 100 },
                new ToolStripButton { Name = "find" },
                new ToolStripButton { Name = "findNext" } });
            toolStrip.Dock = DockStyle.Top;
            Controls.Add(toolStrip);
            foreach (Control area in new Control[] { grid, message }) {
                area.SetBounds(0, toolStrip.Height, Width, Height - toolStrip.Height);
                area.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(area);
            }
            ApplyMessages();
        }

        public LocalReport LocalReport { get; private set; } = new LocalReport();

        /// <summary>
        /// Setting this changes nothing shown in this stub, whereas the library's viewer collapses
        /// or expands its document map with it.
        /// </summary>
        public bool DocumentMapCollapsed { get; set; }

        /// <summary>
        /// Texts of the toolbar; setting them shows them at once.
        /// </summary>
        public IReportViewerMessages Messages {
            get { return messages; }
            set {
                messages = value;
                ApplyMessages();
            }
        }

        public void Reset() {
            LocalReport = new LocalReport();
        }

        /// <summary>
        /// Shows the rows of the data source named as the report's data set, one column a field.
        /// </summary>
        public void RefreshReport() {
            // Unlike the library, which renders the report's layout and pages in the background,
            // this reads the report file at once. It shows only the rows of the file's first
            // DataSet in a grid, one column per field in field order. A file with no DataSet
            // element throws here.
            XDocument report = XDocument.Load(LocalReport.ReportPath);
            XNamespace ns = report.Root.Name.Namespace;
            XElement dataSet = report.Descendants(ns + "DataSet").First();
            string name = (string)dataSet.Attribute("Name");
            XElement[] fields = dataSet.Descendants(ns + "Field").ToArray();
            ReportDataSource source = LocalReport.DataSources.FirstOrDefault(s => s.Name == name);
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.Visible = source != null;
            message.Visible = source == null;
            if (source == null) {
                message.Text = "No data source was supplied for the data set '" + name + "'.";
                return;
            }
            foreach (XElement field in fields)
                grid.Columns.Add((string)field.Attribute("Name"), (string)field.Attribute("Name"));
            // Value must be a DataTable in this stub, and other values fail the cast. The
            // library's viewer also takes other kinds of data for a data source, such as
            // enumerables.
            foreach (DataRow row in ((DataTable)source.Value).Rows)
                grid.Rows.Add(fields.Select(f => row[(string)f.Element(ns + "DataField")]).ToArray());
        }

        private void ApplyMessages() {
            IReportViewerMessages m = messages;
            Show("parameterArea", m.ParameterAreaButtonToolTip);
            Show("documentMap", m.DocumentMapButtonToolTip);
            Show("firstPage", m.FirstPageButtonToolTip);
            Show("previousPage", m.PreviousPageButtonToolTip);
            Show("pageOf", null, m.PageOf);
            Show("totalPages", m.TotalPagesToolTip);
            Show("nextPage", m.NextPageButtonToolTip);
            Show("lastPage", m.LastPageButtonToolTip);
            Show("back", m.BackButtonToolTip);
            Show("stop", m.StopButtonToolTip);
            Show("refresh", m.RefreshButtonToolTip);
            Show("print", m.PrintButtonToolTip);
            Show("printLayout", m.PrintLayoutButtonToolTip);
            Show("pageSetup", m.PageSetupButtonToolTip);
            Show("export", m.ExportButtonToolTip);
            Show("zoom", m.ZoomControlToolTip);
            Show("textToFind", m.SearchTextBoxToolTip);
            Show("find", m.FindButtonToolTip, m.FindButtonText);
            Show("findNext", m.FindNextButtonToolTip, m.FindNextButtonText);
            zoom.Items[0] = m.ZoomToPageWidth;
            zoom.Items[1] = m.ZoomToWholePage;
        }

        private void Show(string name, string toolTip, string text = null) {
            ToolStripItem item = toolStrip.Items[name];
            item.ToolTipText = toolTip;
            if (text != null)
                item.Text = text;
        }
    }

    /// <summary>
    /// The viewer's built-in English texts.
    /// </summary>
    internal class EnglishMessages : IReportViewerMessages {
        public string BackButtonToolTip => "Back to Parent Report";
        public string BackMenuItemText => "Back";
        public string DocumentMapButtonToolTip => "Show or Hide Document Map";
        public string DocumentMapMenuItemText => "Document Map";
        public string ExportButtonToolTip => "Export";
        public string ExportMenuItemText => "Export";
        public string FalseValueText => "False";
        public string FindButtonText => "Find";
        public string FindButtonToolTip => "Find Text in Report";
        public string FindNextButtonText => "Next";
        public string FindNextButtonToolTip => "Find Next Match";
        public string FirstPageButtonToolTip => "First Page";
        public string LastPageButtonToolTip => "Last Page";
        public string NextPageButtonToolTip => "Next Page";
        public string NoMoreMatches => "No more matches were found.";
        public string PageOf => "of";
        public string PageSetupButtonToolTip => "Page Setup";
        public string PageSetupMenuItemText => "Page Setup";
        public string ParameterAreaButtonToolTip => "Show or Hide Parameters";
        public string PasswordPrompt => "Password:";
        public string PreviousPageButtonToolTip => "Previous Page";
        public string PrintButtonToolTip => "Print";
        public string PrintLayoutButtonToolTip => "Print Layout";
        public string PrintLayoutMenuItemText => "Print Layout";
        public string PrintMenuItemText => "Print...";
        public string ProgressText => "Generating the report...";
        public string RefreshButtonToolTip => "Refresh";
        public string RefreshMenuItemText => "Refresh";
        public string SearchTextBoxToolTip => "Text to Find";
        public string SelectAll => "(Select All)";
        public string SelectAValue => "<Select a Value>";
        public string StopButtonToolTip => "Stop Rendering";
        public string StopMenuItemText => "Stop";
        public string TextNotFound => "The text was not found.";
        public string TotalPagesToolTip => "Total Pages";
        public string TrueValueText => "True";
        public string UserNamePrompt => "User Name:";
        public string ViewReportButtonText => "View Report";
        public string ViewReportButtonToolTip => "View Report";
        public string ZoomControlToolTip => "Zoom";
        public string ZoomMenuItemText => "Zoom";
        public string ZoomToPageWidth => "Page Width";
        public string ZoomToWholePage => "Whole Page";
    }
}
