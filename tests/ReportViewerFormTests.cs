/*
 * Checks what the viewer form adds to the report viewer's toolbar and how it reacts. The tests
 * cover the six items placed after the zoom box, Close acting on its own window only, and icons
 * given to export formats when the export menu opens. The toolbar is reached as the first control
 * of the child named reportViewer.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace LocReport.Tests {
    /// <summary>
    /// What ReportViewerForm itself does to the viewer's toolbar.
    /// </summary>
    public class ReportViewerFormTests {
        [Fact]
        public void ItemsAfterZoomComeInTheDocumentedOrder() {
            using (ReportViewerForm form = new ReportViewerForm()) {
                ToolStrip toolStrip = ToolStripOf(form);
                // The six names are checked in order, right after the zoom box. A missing, extra
                // or moved item fails the test.
                int zoom = toolStrip.Items.IndexOfKey("zoom");
                Assert.Equal(new[] { "additionalSeparator3", "btnHelp", "btnClose", "additionalSeparator2", "lblSeparator", "additionalSeparator1" },
                    toolStrip.Items.Cast<ToolStripItem>().Skip(zoom + 1).Take(6).Select(i => i.Name));
                ToolStripItem label = toolStrip.Items["lblSeparator"];
                Assert.False(label.AutoSize);
                Assert.Equal(100, label.Width);
            }
        }

        [Fact]
        public void CloseClosesOnlyThatViewer() {
            using (ReportViewerForm first = new ReportViewerForm())
            using (ReportViewerForm second = new ReportViewerForm()) {
                first.Show();
                second.Show();
                // With two viewers shown, only the one whose button was clicked may close.
                ToolStripOf(first).Items["btnClose"].PerformClick();
                Assert.False(first.Visible);
                Assert.True(second.Visible);
            }
        }

        [Fact]
        public void OpeningTheExportMenuGivesExcelAndPdfTheirIcons() {
            using (ReportViewerForm form = new ReportViewerForm()) {
                form.Show();
                ToolStripDropDownButton export = (ToolStripDropDownButton)ToolStripOf(form).Items["export"];
                // Opening and closing the menu once is what gives the items their images: Excel
                // and PDF get one, Word does not.
                export.ShowDropDown();
                export.HideDropDown();
                ToolStripItem[] items = export.DropDownItems.Cast<ToolStripItem>().ToArray();
                Assert.Equal(new[] { "Excel", "PDF", "Word" }, items.Select(i => ((RenderingExtension)i.Tag).Name));
                Assert.Equal(new[] { true, true, false }, items.Select(i => i.Image != null));
            }
        }

        private static ToolStrip ToolStripOf(Form form) {
            return (ToolStrip)form.Controls["reportViewer"].Controls[0];
        }
    }
}
