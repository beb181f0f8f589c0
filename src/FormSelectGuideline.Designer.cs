namespace MARI
{
    partial class FormSelectGuideline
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectGuideline));
            this.cbGuidelines = new System.Windows.Forms.ComboBox();
            this.lbTitle1 = new System.Windows.Forms.Label();
            this.lbTitle2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbGuidelines
            // 
            this.cbGuidelines.FormattingEnabled = true;
            this.cbGuidelines.Location = new System.Drawing.Point(12, 49);
            this.cbGuidelines.Name = "cbGuidelines";
            this.cbGuidelines.Size = new System.Drawing.Size(290, 21);
            this.cbGuidelines.TabIndex = 0;
            // 
            // lbTitle1
            // 
            this.lbTitle1.AutoSize = true;
            this.lbTitle1.Location = new System.Drawing.Point(12, 9);
            this.lbTitle1.Name = "lbTitle1";
            this.lbTitle1.Size = new System.Drawing.Size(261, 13);
            this.lbTitle1.TabIndex = 1;
            this.lbTitle1.Text = "Information is not sufficient to identify proper guideline.";
            // 
            // lbTitle2
            // 
            this.lbTitle2.AutoSize = true;
            this.lbTitle2.Location = new System.Drawing.Point(12, 28);
            this.lbTitle2.Name = "lbTitle2";
            this.lbTitle2.Size = new System.Drawing.Size(153, 13);
            this.lbTitle2.TabIndex = 2;
            this.lbTitle2.Text = "Please select default guideline:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(227, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormSelectGuideline
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(314, 106);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbTitle2);
            this.Controls.Add(this.lbTitle1);
            this.Controls.Add(this.cbGuidelines);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectGuideline";
            this.Text = "Select Guideline";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectGL_FormClosed);
            this.Load += new System.EventHandler(this.FormSelectGL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbGuidelines;
        private System.Windows.Forms.Label lbTitle1;
        private System.Windows.Forms.Label lbTitle2;
        private System.Windows.Forms.Button btnOK;
    }
}
