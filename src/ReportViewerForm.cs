using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace LocReport {
    /// <summary>
    /// Custom report viewer control.
    /// </summary>
    public partial class ReportViewerForm : Form {
        /// <summary>
        /// Custom messages
        /// </summary>
        private CustomReportViewerMessages customMessages = null;

        /// <summary>
        /// Create a new instance of ReportViewerForm.
        /// </summary>
        public ReportViewerForm() {
            // customizeMessages reads reportViewer.Messages, and customizeReportViewer searches
            // the viewer's child controls. Both therefore need InitializeComponent to run first.
            InitializeComponent();
            customizeMessages();
            customizeReportViewer();

        }

        /// <summary>
        /// Add custom messages to the reportviewer control.
        /// </summary>
        private void customizeMessages() {
            // The Turkish texts are only handed to the viewer in InitializeReport. Until then the
            // viewer keeps its built-in texts.
            customMessages = new CustomReportViewerMessages(reportViewer.Messages);

            //Find button
            customMessages.FindButtonText = "Bul";
            customMessages.FindButtonToolTip = "Girilen metni bul";

            //Find next button
            customMessages.FindNextButtonText = "Sonraki";
            customMessages.FindNextButtonToolTip = "Aynı metni tekrar bul";

            //Search text box
            customMessages.SearchTextBoxToolTip = "Aranacak metni yazınız";

            //Text not found info
            customMessages.TextNotFound = "Aranan metin bulunamadı";
            customMessages.NoMoreMatches = "Başka eşleşme bulunamadı";

            //Back
            customMessages.BackButtonToolTip = "Geri";
            customMessages.BackMenuItemText = "Geri";

            //Document map
            customMessages.DocumentMapButtonToolTip = "Döküman gezgini";
            customMessages.DocumentMapMenuItemText = "Döküman gezgini";

            //Export
            customMessages.ExportButtonToolTip = "Aktar";
            customMessages.ExportMenuItemText = "Aktar";

            //False value
            customMessages.FalseValueText = "Yanlış";

            //First page
            customMessages.FirstPageButtonToolTip = "İlk Sayfa";

            //Last page
            customMessages.LastPageButtonToolTip = "Son Sayfa";

            //Next page
            customMessages.NextPageButtonToolTip = "Sonraki Sayfa";

            //Page of the total
            customMessages.PageOf = "/";

            //Page setup
            customMessages.PageSetupButtonToolTip = "Sayfa Ayarları";
            customMessages.PageSetupMenuItemText = "Sayfa Ayarları";

            //Parameters
            customMessages.ParameterAreaButtonToolTip = "Parametreler";
            customMessages.PasswordPrompt = "Şifre";

            //Previous page
            customMessages.PreviousPageButtonToolTip = "Önceki Sayfa";

            //Print
            customMessages.PrintButtonToolTip = "Yazdır";

            //Print layout
            customMessages.PrintLayoutButtonToolTip = "Yazdırma Görünümü";
            customMessages.PrintLayoutMenuItemText = "Yazdırma Görünümü";

            //Print menu - found in print dialog box.
            customMessages.PrintMenuItemText = "Yazdır";

            //Progress
            customMessages.ProgressText = "Rapor Hazırlanıyor";

            //Refresh
            customMessages.RefreshButtonToolTip = "Yenile";
            customMessages.RefreshMenuItemText = "Yenile";

            //Select all
            customMessages.SelectAll = "Tümünü Seç";

            //Select a value
            customMessages.SelectAValue = "Seç";

            //Stop
            customMessages.StopButtonToolTip = "Dur";
            customMessages.StopMenuItemText = "Dur";

            //Text not found - some of the other dialogs seem to complain about "No match found"
            customMessages.TextNotFound = "Metin Bulunamadı";

            //Total pages
            customMessages.TotalPagesToolTip = "Toplam Sayfa";
            customMessages.TrueValueText = "Doğru";

            //User name
            customMessages.UserNamePrompt = "Kullanıcı Adı";

            //View report
            customMessages.ViewReportButtonText = "Rapor Göster";
            customMessages.ViewReportButtonToolTip = "Rapor Göster";

            //Zoom
            customMessages.ZoomControlToolTip = "Yakınlaştır";
            customMessages.ZoomMenuItemText = "Yakınlaştır";
            customMessages.ZoomToPageWidth = "Sayfa Genişliği";
            customMessages.ZoomToWholePage = "Tüm Sayfa";
        }

        /// <summary>
        /// Modify the reportviewer control.
        /// </summary>
        private void customizeReportViewer() {

            // Each read of ToolStrip searches the viewer's control tree again. When no tool strip
            // is found, nothing on the toolbar is changed.
            ToolStrip tStrip = ToolStrip;
            if (tStrip != null) {
                // Every ImageKey set below resolves against this list, using the key names given
                // in the designer.
                tStrip.ImageList = this.reportViewerImageList;
                // This assumes the toolbar has items named "find" and "findNext"; the string
                // indexer returns null for a name it does not hold.
                tStrip.Items["find"].ImageKey = "btnFind.Image";
                tStrip.Items["findNext"].ImageKey = "btnFindNext.Image";
                int i = tStrip.Items.IndexOfKey("zoom");
                if (i >= 0) {
                    // Every item is inserted at i + 1, pushing the earlier ones right. So after
                    // zoom the final order is the reverse of this code: separator3, Help, Close,
                    // separator2, label, separator1.
                    tStrip.Items.Insert(i + 1,
                        this.addDefaultSeparator("additionalSeparator1"));
                    // An empty label 100 pixels wide serves as a spacer.
                    tStrip.Items.Insert(i + 1,
                        this.addDefaultLabel("lblSeparator", string.Empty, 100));                    
                    tStrip.Items.Insert(i + 1,
                        this.addDefaultSeparator("additionalSeparator2"));
                    tStrip.Items.Insert(i + 1,
                        this.addDefaultButton("btnClose", "Close", "btnClose.Image",
                        new EventHandler(this.ButtonClose)));
                    // Help is given no click handler, so clicking it does nothing.
                    tStrip.Items.Insert(i + 1,
                        this.addDefaultButton("btnHelp", "Help", "btnHelp.Image", null));
                    tStrip.Items.Insert(i + 1,
                        this.addDefaultSeparator("additionalSeparator3"));
                }

                //To add icon export item.
                ToolStripDropDownButton drop_export =
                    tStrip.Items["export"] as ToolStripDropDownButton;
                // Icons are applied each time the export menu opens, to whatever items it holds at
                // that moment.
                if (drop_export != null)
                    drop_export.DropDownOpened +=
                        new EventHandler(OnExportOpened);
            }            
        }

        /// <summary>
        /// Add new button to the report viewer tool strip.
        /// </summary>
        /// <param name="name">Name of the control.</param>
        /// <param name="text">Text of the control.</param>
        /// <param name="imageResource">Imagekey of the control.</param>
        /// <param name="eventHandler">Event of the control.</param>
        /// <returns>A button for tool strip.</returns>
        private ToolStripButton addDefaultButton(string name, string text,
            string imageResource, EventHandler eventHandler) {
            ToolStripButton newItem = new ToolStripButton();
            newItem.Name = name;
            newItem.Size = new System.Drawing.Size(23, 22);
            newItem.Text = text;
            // Only the empty string gives a text-only button. A null key takes the image branch.
            if (imageResource == string.Empty)
                newItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else {
                newItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                newItem.ImageKey = imageResource;
            }
            if (eventHandler != null)
                newItem.Click += eventHandler;
            return newItem;
        }

        /// <summary>
        /// Add new label to the report viewer tool strip.
        /// </summary>
        /// <param name="name">Name of the control.</param>
        /// <param name="text">Text of the control.</param>
        /// <returns>A label for tool strip.</returns>
        private ToolStripLabel addDefaultLabel(string name, string text) {
            // A width of 0 makes the label size itself to its text.
            return addDefaultLabel(name, text, 0);
        }

        /// <summary>
        /// Add new label to the report viewer tool strip.
        /// </summary>
        /// <param name="name">Name of the control.</param>
        /// <param name="text">Text of the control.</param>
        /// <param name="width">Width of the label.</param>
        /// <returns>A label for tool strip.</returns>
        private ToolStripLabel addDefaultLabel(string name, string text, int width) {
            ToolStripLabel newItem = new ToolStripLabel();
            newItem.Name = name;
            newItem.Text = text;
            // A width of zero or less means auto-size. For example, 100 gives a fixed 100 x 22
            // label.
            newItem.AutoSize = width <= 0;
            if (!newItem.AutoSize)
                newItem.Size = new System.Drawing.Size(width, 22);
            return newItem;
        }

        /// <summary>
        /// Add new separator to the report viewer tool strip.
        /// </summary>
        /// <param name="name">Name of the control.</param>
        /// <returns>A separator for tool strip.</returns>
        private ToolStripSeparator addDefaultSeparator(string name) {
            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Name = name;
            separator.Size = new System.Drawing.Size(6, 25);
            return separator;
        }

        /// <summary>
        /// Find the reportviewer tool strip.
        /// </summary>
        /// <typeparam name="TClass">Tool strip instance.</typeparam>
        /// <param name="control">Report viewer.</param>
        /// <returns>Tool strip instance.</returns>
        private TClass FindToolStrip<TClass>(Control control)
            where TClass : Control {
            if (control == null) {
                return null;
            }
            // The control itself is tested before its children, and subclasses of TClass also
            // match.
            if (control is TClass) {
                return (TClass)control;
            }
            TClass item = null;
            // This is a depth-first search. Once a match is found, the null check skips searching
            // the remaining children, so the first match in child order wins.
            foreach (Control child in control.Controls) {
                if (item == null) {
                    item = this.FindToolStrip<TClass>(child);
                }
            }
            return item;
        }

        /// <summary>
        /// Initialize report viewer form.
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="reportDisplayName"></param>
        /// <param name="reportPath"></param>
        /// <param name="reportDataSource"></param>
        public void InitializeReport(string formName,string reportDisplayName, string reportPath, ReportDataSource reportDataSource) {
            this.Text = formName;
            // Because Reset runs first, the data source added below does not pile up when the form
            // is initialized again.
            this.reportViewer.Reset(); //release resources to make sure no conflicting files exist in temp location.
            this.reportViewer.LocalReport.DisplayName = reportDisplayName; //give the report a name which is used in the tab name for "print to PDF"
            this.reportViewer.DocumentMapCollapsed = true; //collapse the tree for the user so it is not expanded by default.
            this.reportViewer.LocalReport.ReportPath = reportPath; //path to RDLC
            // The custom texts take effect from here on.
            this.reportViewer.Messages = this.customMessages;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource);
            // The report path and data source must be set before RefreshReport starts rendering.
            this.reportViewer.RefreshReport();
        }

        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void ReportViewerForm_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Close button in the report viewer tool strip.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClose(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// To add icon export item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Ek olarak "Pdf" ve "Excel"tuşlarına iconlar eklendi.</remarks>
        private void OnExportOpened(object sender, EventArgs e) {
            if (sender is ToolStripDropDownButton) {
                ToolStripDropDownButton drop =
                    (ToolStripDropDownButton)sender;
                foreach (ToolStripItem item in drop.DropDownItems) {
                    // Each item's Tag is assumed to be a RenderingExtension or null. Items with a
                    // null Tag are skipped.
                    RenderingExtension extension =
                        (RenderingExtension)item.Tag;
                    if (extension != null) {
                        // Names are compared case-sensitively. Only "Excel" and "PDF" get icons;
                        // other formats keep their default look.
                        switch (extension.Name) {
                            case "Excel":
                                item.Image = this.reportViewerImageList.Images["btnExcel.Image"];
                                break;
                            case "PDF":
                                item.Image = this.reportViewerImageList.Images["btnPdf.Image"];
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get the report viewer tool strip.
        /// </summary>
        private ToolStrip ToolStrip {
            get {
                return this.FindToolStrip<ToolStrip>(this.reportViewer);
            }
        }

    }
}
