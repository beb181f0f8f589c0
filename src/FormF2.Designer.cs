namespace MARI
{
    partial class FormF2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormF2));
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.tbPrefix = new System.Windows.Forms.TextBox();
            this.lbNamingRule = new System.Windows.Forms.Label();
            this.tbRenameFiles = new System.Windows.Forms.TextBox();
            this.lbPrefix = new System.Windows.Forms.Label();
            this.lbNumber = new System.Windows.Forms.Label();
            this.btnC = new System.Windows.Forms.Button();
            this.cbCopy = new System.Windows.Forms.CheckBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(58, 50);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(36, 20);
            this.tbNumber.TabIndex = 13;
            // 
            // tbPrefix
            // 
            this.tbPrefix.Location = new System.Drawing.Point(46, 27);
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.Size = new System.Drawing.Size(170, 20);
            this.tbPrefix.TabIndex = 12;
            this.tbPrefix.TextChanged += new System.EventHandler(this.tbPrefix_TextChanged);
            // 
            // lbNamingRule
            // 
            this.lbNamingRule.AutoSize = true;
            this.lbNamingRule.Location = new System.Drawing.Point(9, 9);
            this.lbNamingRule.Name = "lbNamingRule";
            this.lbNamingRule.Size = new System.Drawing.Size(80, 13);
            this.lbNamingRule.TabIndex = 9;
            this.lbNamingRule.Text = "Renaming Rule";
            // 
            // tbRenameFiles
            // 
            this.tbRenameFiles.AllowDrop = true;
            this.tbRenameFiles.Location = new System.Drawing.Point(12, 99);
            this.tbRenameFiles.Multiline = true;
            this.tbRenameFiles.Name = "tbRenameFiles";
            this.tbRenameFiles.ReadOnly = true;
            this.tbRenameFiles.Size = new System.Drawing.Size(260, 150);
            this.tbRenameFiles.TabIndex = 7;
            this.tbRenameFiles.TabStop = false;
            this.tbRenameFiles.Text = resources.GetString("tbRenameFiles.Text");
            this.tbRenameFiles.WordWrap = false;
            this.tbRenameFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbRenameFiles_DragDrop);
            this.tbRenameFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbRenameFiles_DragEnter);
            // 
            // lbPrefix
            // 
            this.lbPrefix.AutoSize = true;
            this.lbPrefix.Location = new System.Drawing.Point(9, 30);
            this.lbPrefix.Name = "lbPrefix";
            this.lbPrefix.Size = new System.Drawing.Size(36, 13);
            this.lbPrefix.TabIndex = 14;
            this.lbPrefix.Text = "Prefix:";
            // 
            // lbNumber
            // 
            this.lbNumber.AutoSize = true;
            this.lbNumber.Location = new System.Drawing.Point(9, 53);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(47, 13);
            this.lbNumber.TabIndex = 15;
            this.lbNumber.Text = "Number:";
            // 
            // btnC
            // 
            this.btnC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnC.Location = new System.Drawing.Point(100, 52);
            this.btnC.Name = "btnC";
            this.btnC.Size = new System.Drawing.Size(18, 18);
            this.btnC.TabIndex = 16;
            this.btnC.Text = "C";
            this.btnC.UseVisualStyleBackColor = true;
            this.btnC.Click += new System.EventHandler(this.btnC_Click);
            // 
            // cbCopy
            // 
            this.cbCopy.AutoSize = true;
            this.cbCopy.Location = new System.Drawing.Point(12, 75);
            this.cbCopy.Name = "cbCopy";
            this.cbCopy.Size = new System.Drawing.Size(65, 17);
            this.cbCopy.TabIndex = 17;
            this.cbCopy.Text = "Copy to:";
            this.cbCopy.UseVisualStyleBackColor = true;
            this.cbCopy.CheckedChanged += new System.EventHandler(this.cbCopy_CheckedChanged);
            // 
            // tbCopy
            // 
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(75, 73);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(190, 20);
            this.tbCopy.TabIndex = 18;
            // 
            // FormF2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.cbCopy);
            this.Controls.Add(this.btnC);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.lbPrefix);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbPrefix);
            this.Controls.Add(this.lbNamingRule);
            this.Controls.Add(this.tbRenameFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormF2";
            this.Text = "Ctl-A + F2";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.TextBox tbPrefix;
        private System.Windows.Forms.Label lbNamingRule;
        private System.Windows.Forms.TextBox tbRenameFiles;
        private System.Windows.Forms.Label lbPrefix;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Button btnC;
        private System.Windows.Forms.CheckBox cbCopy;
        private System.Windows.Forms.TextBox tbCopy;
    }
}
