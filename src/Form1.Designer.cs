namespace LocReport {
    partial class Form1 {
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
            this.btnRunLocalReport2 = new System.Windows.Forms.Button();
            this.btnGenerateXmlData = new System.Windows.Forms.Button();
            this.btnGenerateSchema = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnGetData = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRunLocalReport2
            // 
            this.btnRunLocalReport2.Location = new System.Drawing.Point(356, 41);
            this.btnRunLocalReport2.Name = "btnRunLocalReport2";
            this.btnRunLocalReport2.Size = new System.Drawing.Size(166, 23);
            this.btnRunLocalReport2.TabIndex = 10;
            this.btnRunLocalReport2.Text = "Run Local Report";
            this.btnRunLocalReport2.UseVisualStyleBackColor = true;
            this.btnRunLocalReport2.Click += new System.EventHandler(this.btnRunLocalReport2_Click);
            // 
            // btnGenerateXmlData
            // 
            this.btnGenerateXmlData.Location = new System.Drawing.Point(21, 71);
            this.btnGenerateXmlData.Name = "btnGenerateXmlData";
            this.btnGenerateXmlData.Size = new System.Drawing.Size(205, 23);
            this.btnGenerateXmlData.TabIndex = 9;
            this.btnGenerateXmlData.Text = "Generate XML Data";
            this.btnGenerateXmlData.UseVisualStyleBackColor = true;
            this.btnGenerateXmlData.Click += new System.EventHandler(this.btnGenerateXmlData_Click);
            // 
            // btnGenerateSchema
            // 
            this.btnGenerateSchema.Location = new System.Drawing.Point(21, 41);
            this.btnGenerateSchema.Name = "btnGenerateSchema";
            this.btnGenerateSchema.Size = new System.Drawing.Size(205, 23);
            this.btnGenerateSchema.TabIndex = 8;
            this.btnGenerateSchema.Text = "Generate Schema";
            this.btnGenerateSchema.UseVisualStyleBackColor = true;
            this.btnGenerateSchema.Click += new System.EventHandler(this.btnGenerateSchema_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 97);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(516, 163);
            this.dataGridView1.TabIndex = 7;
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(21, 12);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(205, 23);
            this.btnGetData.TabIndex = 6;
            this.btnGetData.Text = "GetData";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 265);
            this.Controls.Add(this.btnRunLocalReport2);
            this.Controls.Add(this.btnGenerateXmlData);
            this.Controls.Add(this.btnGenerateSchema);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnGetData);
            this.Name = "Form1";
            this.Text = "Localizing Reportviewer Component";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRunLocalReport2;
        private System.Windows.Forms.Button btnGenerateXmlData;
        private System.Windows.Forms.Button btnGenerateSchema;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnGetData;
    }
}
