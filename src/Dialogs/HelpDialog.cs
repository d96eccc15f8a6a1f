/*
 * Modal help window whose only action, the OK button, closes it; the caller sets the title and
 * text before showing it.
 */
using System;
using System.Windows.Forms;

namespace torneTec.SetupGen.PreMastersetup.Dialogs
{
    public partial class HelpDialog : Form
    {

        public HelpDialog()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
