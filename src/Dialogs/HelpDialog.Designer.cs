namespace torneTec.SetupGen.PreMastersetup.Dialogs
{
    partial class HelpDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpDialog));
            this.panelHelpTxtContainer = new System.Windows.Forms.Panel();
            this.textBoxHelpText = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelHelpTxtContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHelpTxtContainer
            // 
            this.panelHelpTxtContainer.BackColor = System.Drawing.SystemColors.Control;
            this.panelHelpTxtContainer.Controls.Add(this.textBoxHelpText);
            this.panelHelpTxtContainer.Controls.Add(this.btnOk);
            this.panelHelpTxtContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHelpTxtContainer.Location = new System.Drawing.Point(0, 0);
            this.panelHelpTxtContainer.Name = "panelHelpTxtContainer";
            this.panelHelpTxtContainer.Size = new System.Drawing.Size(595, 504);
            this.panelHelpTxtContainer.TabIndex = 0;
            // 
            // textBoxHelpText
            // 
            this.textBoxHelpText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxHelpText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHelpText.Location = new System.Drawing.Point(14, 14);
            this.textBoxHelpText.Multiline = true;
            this.textBoxHelpText.Name = "textBoxHelpText";
            this.textBoxHelpText.ReadOnly = true;
            this.textBoxHelpText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHelpText.Size = new System.Drawing.Size(566, 442);
            this.textBoxHelpText.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(253, 464);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(89, 27);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // HelpDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 504);
            this.Controls.Add(this.panelHelpTxtContainer);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "torneTec Setup Commands";
            this.panelHelpTxtContainer.ResumeLayout(false);
            this.panelHelpTxtContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHelpTxtContainer;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox textBoxHelpText;
    }
}
