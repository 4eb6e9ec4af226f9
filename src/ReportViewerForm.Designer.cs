namespace LocReport {
    partial class ReportViewerForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerForm));
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewerImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(590, 469);
            this.reportViewer.TabIndex = 0;
            // 
            // reportViewerImageList
            // 
            this.reportViewerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("reportViewerImageList.ImageStream")));
            this.reportViewerImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.reportViewerImageList.Images.SetKeyName(0, "btnClose.Image");
            this.reportViewerImageList.Images.SetKeyName(1, "btnHelp.Image");
            this.reportViewerImageList.Images.SetKeyName(2, "btnFind.Image");
            this.reportViewerImageList.Images.SetKeyName(3, "btnFindNext.Image");
            this.reportViewerImageList.Images.SetKeyName(4, "btnExcel.Image");
            this.reportViewerImageList.Images.SetKeyName(5, "btnPdf.Image");
            // 
            // ReportViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 469);
            this.Controls.Add(this.reportViewer);
            this.Name = "ReportViewerForm";
            this.Text = "ReportViewerForm";
            this.Load += new System.EventHandler(this.ReportViewerForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.ImageList reportViewerImageList;
    }
}
