/*
 * Wraps the restart-required dialog: it sets the dialog's controls from the command-line states,
 * shows it modally and keeps the two choices the dialog reports through its close callback.
 * Callers read RestartSystem and RetrySetup after ShowRestartDlg returns; if the dialog closes
 * without calling back, both keep their earlier values, false at first.
 */
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Enums;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.Dialogs;

namespace torneTec.SetupGen.PreMastersetup.SetupGui
{
    /// <summary>
    /// Shows the restart dialog and keeps the user's choice.
    /// </summary>
    public class PreMsRestart
    {
        private readonly IPreMsLogger logger;
        private readonly PreBsCmdLineStates preBsCmdLineStates;
        public bool RestartSystem { get; private set; }
        public bool RetrySetup { get; private set; }

        public PreMsRestart(IPreMsLogger logger, PreBsCmdLineStates preBsCmdLineStates)
        {
            this.logger = logger;
            this.preBsCmdLineStates = preBsCmdLineStates;
        }

        /// <summary>
        /// Blocks until the dialog closes. Resuming after the restart is offered only where the
        /// source folder is still there after it.
        /// </summary>
        public void ShowRestartDlg(RestartType restartType)
        {
            logger.Debug("Show the restart dialog: " + restartType);
            bool supportsRestart = preBsCmdLineStates.SourcePathSupportsRestart;
            using(RestartRequiredDialog dialog = new RestartRequiredDialog())
            {
                // With the source folder under temp, the resume checkbox is disabled and the
                // explanatory text is shown instead.
                dialog.checkBoxRestartSetup.Enabled = supportsRestart;
                dialog.txtSourcePathNotSupportRestart.Visible = !supportsRestart;
                // The network hint and the warning icon are hidden whatever the states say.
                dialog.txtNetworkHint.Visible = false;
                dialog.pictureBoxWarnIcon.Visible = false;
                // Set before ShowDialog, which blocks; the callback writes the properties that the
                // log line after the dialog reads.
                dialog.RestartMessageHandlerCloseCallback = (restart, resumeSetup) =>
                {
                    RestartSystem = restart;
                    RetrySetup = resumeSetup;
                };
                dialog.ShowDialog();
            }
            logger.Info("Restart: " + RestartSystem + ", resume the setup after the restart: " + RetrySetup);
        }
    }
}
