using torneTec.SetupGen.PreMastersetup.Core.Implementation;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.Dialogs;

namespace torneTec.SetupGen.PreMastersetup.SetupGui
{
    /// <summary>
    /// Asks to install the missing redistributable; the dialog runs the install.
    /// </summary>
    public class PreMsInstallRedist
    {
        private readonly IPreMsLogger logger;

        public PreMsInstallRedist(IPreMsLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns true when the install ran, false when the user cancelled.
        /// </summary>
        public bool ShowRedistDialog(RedistributableManagement redistributableManagement)
        {
            using(RedistributableInstallDialog dialog = new RedistributableInstallDialog(redistributableManagement))
            {
                dialog.ShowDialog();
                logger.Info("Install the redistributable: " + dialog.installRedist);
                return dialog.installRedist;
            }
        }
    }
}
