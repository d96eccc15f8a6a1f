/*
 * Asks whether to install the missing redistributable packages and, on OK, installs them in the
 * background while the same window shows a progress message. The caller reads installRedist once
 * the dialog is gone. Cancel leaves it false and closes at once. OK sets it true, hides the choice
 * controls and registers OnRedistInstallationFinished on the shared RedistributableManagement, so
 * the dialog closes itself only when that object reports the end of the install.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using torneTec.SetupGen.PreMastersetup.Core.Implementation;


namespace torneTec.SetupGen.PreMastersetup.Dialogs
{
    public partial class RedistributableInstallDialog : Form
    {
        /// <summary>
        /// Supplied by the caller; btnOK_Click registers this dialog's finish callback on it and
        /// starts its install.
        /// </summary>
        private readonly RedistributableManagement redistributableManagement;

        public RedistributableInstallDialog(RedistributableManagement redistributableManagement)
        {
            InitializeComponent();
            installRedist = false;
            this.redistributableManagement = redistributableManagement;
        }

        /// <summary>
        /// Result for the caller: true only after OK was clicked, while the constructor and Cancel
        /// leave it false.
        /// </summary>
        public bool installRedist { get; internal set; }

        /// <summary>
        /// Moves focus to Cancel, then makes all text in the three disabled text boxes black by
        /// selecting it whole and setting SelectionColor.
        /// </summary>
        private void RedistributableInstallDialog_Load(object sender, EventArgs e)
        {
            // adding tooltips to show help for the ok/cancel button
            ToolTip toolTipOk = new ToolTip();
            toolTipOk.SetToolTip(btnOK, Properties.Resources.BtnToolTip_Installs_the_redistributable);
            toolTipOk.InitialDelay = 1000;
            toolTipOk.ReshowDelay = 500;

            ToolTip toolTipCancel = new ToolTip();
            toolTipCancel.SetToolTip(btnCancel, Properties.Resources.BtnToolTip_Closes_the_setup);
            toolTipCancel.InitialDelay = 1000;
            toolTipCancel.ReshowDelay = 500;

            btnCancel.Select();
            txtHeadLine.SelectAll();
            txtHeadLine.SelectionColor = Color.Black;
            txtRedistList.SelectAll();
            txtRedistList.SelectionColor = Color.Black;
            txtFooter.SelectAll();
            txtFooter.SelectionColor = Color.Black;
            
        }

        /// <summary>
        /// Finish callback registered in btnOK_Click; brings the window to the front, closes it and
        /// sets the result to OK.
        /// </summary>
        private void OnRedistInstallationFinished()
        {
            Activate();
            Close();
            DialogResult = DialogResult.OK;
            Application.DoEvents();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            installRedist = false;
            Visible = false;
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            installRedist = true;
            // Onyl enable close as not aborting button
            btnCancel.Visible = false;
            btnOK.Visible = false;
            txtHeadLine.Visible = false;
            txtRedistList.Visible = false;
            txtFooter.Text = Properties.Resources.RedistributableInstallDialog_btnOK_Click_Installing_redistributable___;
            // Must be registered before the install starts so its end is reported back to this
            // dialog.
            redistributableManagement.RedistInstallationFinished = OnRedistInstallationFinished;
            // The install runs on a thread-pool task, so the click handler returns at once and the
            // UI thread stays free to show the progress text.
            Task.Run(() => {
                redistributableManagement.InstallMissingRedistributable();
            });
        }
    }
}
