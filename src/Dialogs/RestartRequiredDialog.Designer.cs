namespace torneTec.SetupGen.PreMastersetup.Dialogs
{
    partial class RestartRequiredDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestartRequiredDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRestartFooter = new System.Windows.Forms.RichTextBox();
            this.txtNetworkHint = new System.Windows.Forms.RichTextBox();
            this.txtHeadLine = new System.Windows.Forms.RichTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.pictureBoxWarnIcon = new System.Windows.Forms.PictureBox();
            this.checkBoxRestartSetup = new System.Windows.Forms.CheckBox();
            this.txtSourcePathNotSupportRestart = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarnIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRestartFooter);
            this.panel1.Controls.Add(this.txtNetworkHint);
            this.panel1.Controls.Add(this.txtHeadLine);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnRestart);
            this.panel1.Controls.Add(this.pictureBoxWarnIcon);
            this.panel1.Controls.Add(this.checkBoxRestartSetup);
            this.panel1.Controls.Add(this.txtSourcePathNotSupportRestart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 292);
            this.panel1.TabIndex = 0;
            // 
            // txtRestartFooter
            // 
            this.txtRestartFooter.BackColor = System.Drawing.SystemColors.Control;
            this.txtRestartFooter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRestartFooter.Enabled = false;
            this.txtRestartFooter.Location = new System.Drawing.Point(13, 219);
            this.txtRestartFooter.Name = "txtRestartFooter";
            this.txtRestartFooter.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtRestartFooter.Size = new System.Drawing.Size(579, 35);
            this.txtRestartFooter.TabIndex = 13;
            this.txtRestartFooter.Text = "To restart the computer now, click Restart. Click Cancel to exit torneTec Setup and restart the computer later.";
            // 
            // txtNetworkHint
            // 
            this.txtNetworkHint.BackColor = System.Drawing.SystemColors.Control;
            this.txtNetworkHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNetworkHint.Enabled = false;
            this.txtNetworkHint.Location = new System.Drawing.Point(48, 119);
            this.txtNetworkHint.Name = "txtNetworkHint";
            this.txtNetworkHint.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtNetworkHint.Size = new System.Drawing.Size(543, 37);
            this.txtNetworkHint.TabIndex = 12;
            this.txtNetworkHint.Text = "Make sure that you log on as the same user. If you start torneTec Setup from a network location, make sure that it is available after restart.";
            // 
            // txtHeadLine
            // 
            this.txtHeadLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHeadLine.Enabled = false;
            this.txtHeadLine.Location = new System.Drawing.Point(13, 12);
            this.txtHeadLine.Name = "txtHeadLine";
            this.txtHeadLine.ReadOnly = true;
            this.txtHeadLine.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtHeadLine.Size = new System.Drawing.Size(579, 76);
            this.txtHeadLine.TabIndex = 10;
            this.txtHeadLine.Text = "torneTec Setup must restart the computer to continue installing the products.";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(517, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(436, 260);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(75, 23);
            this.btnRestart.TabIndex = 8;
            this.btnRestart.Text = "Restart";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // pictureBoxWarnIcon
            // 
            this.pictureBoxWarnIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarnIcon.Image")));
            this.pictureBoxWarnIcon.Location = new System.Drawing.Point(13, 119);
            this.pictureBoxWarnIcon.Name = "pictureBoxWarnIcon";
            this.pictureBoxWarnIcon.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxWarnIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxWarnIcon.TabIndex = 2;
            this.pictureBoxWarnIcon.TabStop = false;
            // 
            // checkBoxRestartSetup
            // 
            this.checkBoxRestartSetup.AutoSize = true;
            this.checkBoxRestartSetup.Location = new System.Drawing.Point(13, 94);
            this.checkBoxRestartSetup.Name = "checkBoxRestartSetup";
            this.checkBoxRestartSetup.Size = new System.Drawing.Size(277, 19);
            this.checkBoxRestartSetup.TabIndex = 1;
            this.checkBoxRestartSetup.Text = "&Restart torneTec Setup automatically after restart";
            this.checkBoxRestartSetup.UseVisualStyleBackColor = true;
            this.checkBoxRestartSetup.CheckedChanged += new System.EventHandler(this.checkBoxRestartSetup_CheckedChanged);
            // 
            // txtSourcePathNotSupportRestart
            // 
            this.txtSourcePathNotSupportRestart.BackColor = System.Drawing.SystemColors.Control;
            this.txtSourcePathNotSupportRestart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSourcePathNotSupportRestart.Enabled = false;
            this.txtSourcePathNotSupportRestart.Location = new System.Drawing.Point(12, 119);
            this.txtSourcePathNotSupportRestart.Name = "txtSourcePathNotSupportRestart";
            this.txtSourcePathNotSupportRestart.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtSourcePathNotSupportRestart.Size = new System.Drawing.Size(579, 40);
            this.txtSourcePathNotSupportRestart.TabIndex = 11;
            this.txtSourcePathNotSupportRestart.Text = "The source path of the installation does not support automatic restart.";
            // 
            // RestartRequiredDialog
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 292);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestartRequiredDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "torneTec Setup";
            this.Load += new System.EventHandler(this.RestartRequiredDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarnIcon)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRestart;
        internal System.Windows.Forms.PictureBox pictureBoxWarnIcon;
        public System.Windows.Forms.CheckBox checkBoxRestartSetup;
        public System.Windows.Forms.RichTextBox txtHeadLine;
        public System.Windows.Forms.RichTextBox txtNetworkHint;
        public System.Windows.Forms.RichTextBox txtSourcePathNotSupportRestart;
        public System.Windows.Forms.RichTextBox txtRestartFooter;
    }
}
