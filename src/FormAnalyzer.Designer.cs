namespace MARI
{
    partial class FormAnalyzer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dGvAnalyzer = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dGvAnalyzer)).BeginInit();
            this.SuspendLayout();
            // 
            // dGvAnalyzer
            // 
            this.dGvAnalyzer.AllowUserToAddRows = false;
            this.dGvAnalyzer.AllowUserToDeleteRows = false;
            this.dGvAnalyzer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGvAnalyzer.Name = "dGvAnalyzer";
            this.dGvAnalyzer.ReadOnly = true;
            this.dGvAnalyzer.RowHeadersVisible = false;
            this.dGvAnalyzer.TabIndex = 0;
            // 
            // FormAnalyzer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Controls.Add(this.dGvAnalyzer);
            this.Name = "FormAnalyzer";
            this.Text = "Analyzer";
            this.Load += new System.EventHandler(this.FormAnalyzer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGvAnalyzer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dGvAnalyzer;
    }
}
