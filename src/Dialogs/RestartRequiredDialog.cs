/*
 * Shows a dialog saying the computer must restart so setup can continue. Restart and Cancel report
 * the choice through RestartMessageHandlerCloseCallback, then close the form and set DialogResult.
 * The checkbox shows or hides the network hint and warning icon. Load adds tooltips, puts focus on
 * Cancel and recolors the text boxes.
 */
using System;
using System.Windows.Forms;

using torneTec.SetupGen.PreMastersetup.Core.Events;
using torneTec.SetupGen.PreMastersetup.Properties;

namespace torneTec.SetupGen.PreMastersetup.Dialogs
{
    public partial class RestartRequiredDialog : Form
    {
        public RestartMessageHandlerCloseHandler RestartMessageHandlerCloseCallback;

        public RestartRequiredDialog()
        {
            InitializeComponent();
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // The second argument is true only if the checkbox is both enabled and checked, so a
            // disabled but checked box reports false.
            RestartMessageHandlerCloseCallback?.Invoke(true, checkBoxRestartSetup.Enabled && checkBoxRestartSetup.Checked);
            Close();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel always reports (false, false), whatever the checkbox state.
            RestartMessageHandlerCloseCallback?.Invoke(false, false);
            Close();
            this.DialogResult = DialogResult.Cancel;
        }

        private void RestartRequiredDialog_Load(object sender, EventArgs e)
        {
            ToolTip btnRestartToolTip = new ToolTip();
            btnRestartToolTip.SetToolTip(btnRestart, Resources.BtnToolTip_Load_Restarts_the_computer);
            btnRestartToolTip.InitialDelay = 1000;
            btnRestartToolTip.ReshowDelay = 500;
            ToolTip btnCancelToolTip = new ToolTip();
            btnCancelToolTip.SetToolTip(btnCancel, Resources.BtnToolTip_Closes_the_setup);
            btnCancelToolTip.InitialDelay = 1000;
            btnCancelToolTip.ReshowDelay = 500;

            // Cancel is also the form's AcceptButton, so pressing Enter cancels rather than
            // restarts.
            btnCancel.Select();

            //Bugfix: Rich Text boxes resize, when they are not visible
            txtHeadLine.SelectAll();
            txtHeadLine.SelectionColor = System.Drawing.Color.Black;
            txtNetworkHint.SelectAll();
            txtNetworkHint.SelectionColor = System.Drawing.Color.Black;
            txtSourcePathNotSupportRestart.SelectAll();
            txtSourcePathNotSupportRestart.SelectionColor = System.Drawing.Color.Black;
            txtRestartFooter.SelectAll();
            txtRestartFooter.SelectionColor = System.Drawing.Color.Black;
        }

        private void checkBoxRestartSetup_CheckedChanged(object sender, EventArgs e)
        {
            // The hint and icon sit at the same vertical position as
            // txtSourcePathNotSupportRestart, so they overlap it while shown.
            this.txtNetworkHint.Visible = checkBoxRestartSetup.Checked;
            this.pictureBoxWarnIcon.Visible = checkBoxRestartSetup.Checked;
        }
    }
}
