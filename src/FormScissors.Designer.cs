namespace MARI
{
    partial class FormScissors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScissors));
            this.tbLogScissors = new System.Windows.Forms.TextBox();
            this.cbAuto = new System.Windows.Forms.CheckBox();
            this.lbKeyword = new System.Windows.Forms.Label();
            this.cbStart = new System.Windows.Forms.CheckBox();
            this.cbEnd = new System.Windows.Forms.CheckBox();
            this.tbStart = new System.Windows.Forms.TextBox();
            this.tbEnd = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbLogScissors
            // 
            this.tbLogScissors.AllowDrop = true;
            this.tbLogScissors.Location = new System.Drawing.Point(12, 99);
            this.tbLogScissors.Multiline = true;
            this.tbLogScissors.Name = "tbLogScissors";
            this.tbLogScissors.ReadOnly = true;
            this.tbLogScissors.Size = new System.Drawing.Size(260, 150);
            this.tbLogScissors.TabIndex = 0;
            this.tbLogScissors.TabStop = false;
            this.tbLogScissors.Text = resources.GetString("tbLogScissors.Text");
            this.tbLogScissors.WordWrap = false;
            this.tbLogScissors.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbLogScissors_DragDrop);
            this.tbLogScissors.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbLogScissors_DragEnter);
            // 
            // cbAuto
            // 
            this.cbAuto.AutoSize = true;
            this.cbAuto.Checked = true;
            this.cbAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto.Location = new System.Drawing.Point(12, 30);
            this.cbAuto.Name = "cbAuto";
            this.cbAuto.Size = new System.Drawing.Size(180, 17);
            this.cbAuto.TabIndex = 1;
            this.cbAuto.Text = "AUTO (split with RMT keywords)";
            this.cbAuto.UseVisualStyleBackColor = true;
            this.cbAuto.CheckedChanged += new System.EventHandler(this.cbAuto_CheckedChanged);
            // 
            // lbKeyword
            // 
            this.lbKeyword.AutoSize = true;
            this.lbKeyword.Location = new System.Drawing.Point(9, 9);
            this.lbKeyword.Name = "lbKeyword";
            this.lbKeyword.Size = new System.Drawing.Size(71, 13);
            this.lbKeyword.TabIndex = 2;
            this.lbKeyword.Text = "Split Keyword";
            // 
            // cbStart
            // 
            this.cbStart.AutoSize = true;
            this.cbStart.Location = new System.Drawing.Point(12, 53);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new System.Drawing.Size(73, 17);
            this.cbStart.TabIndex = 3;
            this.cbStart.Text = "Start with:";
            this.cbStart.UseVisualStyleBackColor = true;
            this.cbStart.CheckedChanged += new System.EventHandler(this.cbStart_CheckedChanged);
            // 
            // cbEnd
            // 
            this.cbEnd.AutoSize = true;
            this.cbEnd.Location = new System.Drawing.Point(12, 76);
            this.cbEnd.Name = "cbEnd";
            this.cbEnd.Size = new System.Drawing.Size(70, 17);
            this.cbEnd.TabIndex = 4;
            this.cbEnd.Text = "End with:";
            this.cbEnd.UseVisualStyleBackColor = true;
            this.cbEnd.CheckedChanged += new System.EventHandler(this.cbEnd_CheckedChanged);
            // 
            // tbStart
            // 
            this.tbStart.Location = new System.Drawing.Point(82, 50);
            this.tbStart.Name = "tbStart";
            this.tbStart.ReadOnly = true;
            this.tbStart.Size = new System.Drawing.Size(170, 20);
            this.tbStart.TabIndex = 5;
            // 
            // tbEnd
            // 
            this.tbEnd.Location = new System.Drawing.Point(82, 73);
            this.tbEnd.Name = "tbEnd";
            this.tbEnd.ReadOnly = true;
            this.tbEnd.Size = new System.Drawing.Size(170, 20);
            this.tbEnd.TabIndex = 6;
            // 
            // FormScissors
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tbEnd);
            this.Controls.Add(this.tbStart);
            this.Controls.Add(this.cbEnd);
            this.Controls.Add(this.cbStart);
            this.Controls.Add(this.lbKeyword);
            this.Controls.Add(this.cbAuto);
            this.Controls.Add(this.tbLogScissors);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScissors";
            this.Text = "Log Scissors";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbLogScissors;
        private System.Windows.Forms.CheckBox cbAuto;
        private System.Windows.Forms.Label lbKeyword;
        private System.Windows.Forms.CheckBox cbStart;
        private System.Windows.Forms.CheckBox cbEnd;
        private System.Windows.Forms.TextBox tbStart;
        private System.Windows.Forms.TextBox tbEnd;
    }
}
