namespace torneTec.SetupGen.PreMastersetup.Dialogs
{
    partial class RedistributableInstallDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RedistributableInstallDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRedistList = new System.Windows.Forms.RichTextBox();
            this.txtHeadLine = new System.Windows.Forms.RichTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtFooter = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRedistList);
            this.panel1.Controls.Add(this.txtHeadLine);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.txtFooter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 196);
            this.panel1.TabIndex = 0;
            // 
            // txtRedistList
            // 
            this.txtRedistList.BackColor = System.Drawing.SystemColors.Control;
            this.txtRedistList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRedistList.Enabled = false;
            this.txtRedistList.Location = new System.Drawing.Point(13, 45);
            this.txtRedistList.Name = "txtRedistList";
            this.txtRedistList.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtRedistList.Size = new System.Drawing.Size(457, 75);
            this.txtRedistList.TabIndex = 12;
            this.txtRedistList.Text = ".NET 4.8 Framework";
            // 
            // txtHeadLine
            // 
            this.txtHeadLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHeadLine.Enabled = false;
            this.txtHeadLine.Location = new System.Drawing.Point(13, 12);
            this.txtHeadLine.Name = "txtHeadLine";
            this.txtHeadLine.ReadOnly = true;
            this.txtHeadLine.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtHeadLine.Size = new System.Drawing.Size(457, 27);
            this.txtHeadLine.TabIndex = 10;
            this.txtHeadLine.Text = "torneTec Setup requires the following redistributable packages:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(397, 161);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(316, 161);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtFooter
            // 
            this.txtFooter.BackColor = System.Drawing.SystemColors.Control;
            this.txtFooter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFooter.Enabled = false;
            this.txtFooter.Location = new System.Drawing.Point(12, 134);
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtFooter.Size = new System.Drawing.Size(458, 40);
            this.txtFooter.TabIndex = 11;
            this.txtFooter.Text = "Click OK to install the missing components. Click Cancel to close torneTec Setup.";
            // 
            // RedistributableInstallDialog
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 196);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RedistributableInstallDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "torneTec Setup";
            this.Load += new System.EventHandler(this.RedistributableInstallDialog_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.RichTextBox txtHeadLine;
        public System.Windows.Forms.RichTextBox txtFooter;
        public System.Windows.Forms.RichTextBox txtRedistList;
    }
}
