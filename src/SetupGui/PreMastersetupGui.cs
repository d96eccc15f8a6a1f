/*
 * Drives the setup bootstrapper in GUI mode. Run creates a PreMsCore, attaches this object's
 * handlers and runs the startup check, during which the core can report errors, ask about the OS,
 * show help, ask for a restart and deliver the master setup command. If redistributables are
 * missing, Run starts their install, asking the user first unless unattended, and then blocks on a
 * shared AutoResetEvent until a callback sets its result flag and signals. The flags set by the
 * callbacks decide the exit code; if none of them stops the run, the master setup is launched with
 * the stored path and arguments.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Constants;
using torneTec.SetupGen.PreMastersetup.Core.Enums;
using torneTec.SetupGen.PreMastersetup.Core.Events;
using torneTec.SetupGen.PreMastersetup.Core.Implementation;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.MessageBoxes;
using torneTec.SetupGen.PreMastersetup.SetupGui.Help;
using torneTec.SetupGen.PreMastersetup.SetupGui.Exceptions;
using torneTec.SetupGen.PreMastersetup.Dialogs;

namespace torneTec.SetupGen.PreMastersetup.SetupGui
{
    public class PreMastersetupGui
    {
        private readonly IPreMsLogger logger;
        private readonly string[] args;
        /// <summary>
        /// Static, so all instances share it; with auto-reset, each Set releases one WaitOne and
        /// then the event returns to unsignalled.
        /// </summary>
        private static AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        private bool SilentMode { get; set; }
        private bool UnattendedMode { get; set; }
        private bool HelpWasCalled { get; set; }
        public bool RestartNow { get; private set; }
        public string FullMasterSetupPath { get; private set; }
        public string MasterSetupArguments { get; private set; }
        public bool RedistError { get; private set; }
        public bool RedistRequiresRestart { get; private set; }
        public bool RedistInstallationSkipped { get; private set; }
        public PreBsCmdLineStates PreBsCmdLineStates { get; private set; }

        /// <summary>
        /// Constructor assigns the variables
        /// </summary>
        public PreMastersetupGui(IPreMsLogger logger, string[] args)
        {
            this.args = args;
            // Silent mode only hides message boxes in OnMessage; unattended mode comes from any
            // one of the four operation parameters and skips OS questions, the redistributable
            // dialog and the restart dialogs.
            SilentMode = args.Contains(CmdLineArgs.NoGuiParam);
            UnattendedMode = args.Contains(CmdLineArgs.InstallParam) ||
                             args.Contains(CmdLineArgs.ModifyParam) ||
                             args.Contains(CmdLineArgs.RepairParam) ||
                             args.Contains(CmdLineArgs.UnInstallParam);
            this.logger = logger;
            HelpWasCalled = false;
            RestartNow = false;
            RedistError = false;
            RedistRequiresRestart = false;
        }

        /// <summary>
        /// Runs the torneTec Pre Master Setup
        /// </summary>
        /// <returns>The pre master setup result code</returns>
        public int Run()
        {
            // The handlers must be attached before StartupCheck, because the check is what calls
            // them.
            PreMsCore preMsCore = new PreMsCore(logger, args);
            preMsCore.NotificationUserFeedbackOsSupportHandlerCallBack = OnUserFeedbackRequestSupportedOs;
            preMsCore.InitializationErrorCallBack = OnErrorMessage;
            preMsCore.HelpParamHandler = OnHelp;
            preMsCore.AskRestartMessageHandler = OnRestartRequest;
            preMsCore.MasterSetupCommandsUpdateHandler = OnMasterSetupCommandsUpdateHandler;
            preMsCore.CommandLineStatesInitializedHandler = OnCommandLineStatesInitialized;
            // A failed check ends the run with 1 before any flag is looked at.
            if(!preMsCore.StartupCheck())
            {
                logger.Info(Properties.Resources.Aborting_torneTec_Setup_);
                return 1;
            }

            // Set by OnRestartRequest only when the user chose to restart; it stays true even if
            // the restart command then failed, so the exit code is still 1.
            if(RestartNow)
            {
                // Do not continue
                return 1;
            }

            // Showing help counts as a successful run: exit code 0 and no master setup.
            if(HelpWasCalled)
            {
                // Do not continue
                return 0;
            }

            RedistributableManagement redistributableManagement;
            // The wait happens only when the check returns true and also supplies a manager;
            // otherwise no redistributable flag is set and Run goes on to the master setup.
            if(preMsCore.CheckRedistributable(out redistributableManagement))
            {
                if(redistributableManagement != null)
                {
                    // The outcome callbacks must be registered before AskRedistInstallRequiredGui
                    // can start the install.
                    redistributableManagement.RedistInstallSucceeded = OnRedistInstallSucceeded;
                    redistributableManagement.RedistInstallRestartRequired = OnRedistInstallRestartRequired;
                    redistributableManagement.RedistInstallError = OnRedistInstallError;
                    logger.Debug("Start AskRedistInstallRequired");
                    AskRedistInstallRequiredGui(redistributableManagement);
                    logger.Debug("End AskRedistInstallRequired");
                    // Block until a callback signals: skip, install error, restart required or installed.
                    autoResetEvent.WaitOne();
                }
            }

            // Checked in the order skip, error, restart; each of them ends the run with exit code
            // 1.
            if (RedistInstallationSkipped)
            {
                return 1;
            }
            if(RedistError)
            {
                logger.Debug("OnRedistInstallError must be triggered");
                // Do not continue
                return 1;
            }

            if (RedistRequiresRestart)
            {
                logger.Debug("RedistRequiresRestart must be triggered");
                // Do not continue
                return 1;
            }

            PreMasterSetup preMasterSetup = new PreMasterSetup(logger);
            preMasterSetup.MasterSetupErrorCallBack = OnMasterSetupError;
            logger.Debug("Perform Master Setup");
            // The master setup's own result becomes the exit code; the path and arguments are
            // still null if the core never called OnMasterSetupCommandsUpdateHandler.
            return preMasterSetup.PerformMasterSetup(FullMasterSetupPath, MasterSetupArguments);
        }

        private void OnCommandLineStatesInitialized(PreBsCmdLineStates preBsCmdLineStates)
        {
            // Stored so that the restart dialogs created later receive the parsed command-line
            // states.
            PreBsCmdLineStates = preBsCmdLineStates;
        }

        private void OnMasterSetupCommandsUpdateHandler(string executableFullPathFileName, string argumentString, string runOnceCommand)
        {
            //runOnContinue not supported for GUI
            FullMasterSetupPath = executableFullPathFileName;
            MasterSetupArguments = argumentString;
        }

        #region CallBacks
        private void OnErrorMessage(string message)
        {
            OnMessage(message, ResultType.Error, args);
        }

        private void OnMasterSetupError(string message)
        {
            OnMessage(message, ResultType.Error, args);
        }

        private void OnHelp()
        {
            PreMsHelp help = new PreMsHelp(logger);
            try
            {
                help.ShowHelp();
            }
            catch(Exception e)
            {
                logger.Error("Could not show the help text. Reason: " + e.Message);
                logger.Trace(e.StackTrace);
                // Do not throw exception! Report error and continue!
            }
            HelpWasCalled = true;
        }

        /// <summary>
        /// Logs at the level matching resultType (CustomWarning as warning, Error as error,
        /// anything else as info) and, unless silent, also shows the message in a box.
        /// </summary>
        private void OnMessage(string message, ResultType resultType, string[] args)
        {
            switch(resultType)
            {
                case ResultType.CustomWarning: {logger.Warn(message); break; }
                case ResultType.Error: {logger.Error(message); break; }
                default:
                {
                    logger.Info(message);
                    break;
                }
            }

            if(!SilentMode)
            {
                // No command line parameter that muss the program work in silent mode
                MessageBoxWrapper msgBox = new MessageBoxWrapper();
                msgBox.ShowMsgBox(message, Properties.Resources.torneTec_Setup, resultType, args);
            }
        }

        /// <summary>
        /// Returns the user's choice from the OK/Cancel box, logged as cancel for 0 and continue
        /// for 1; any other value is returned without a log line. In unattended mode no box is
        /// shown and 1 (continue) is returned.
        /// </summary>
        private int OnUserFeedbackRequestSupportedOs(string message, ResultType type, string[] args)
        {
            switch(type)
            {
                case ResultType.CustomWarning: {logger.Warn(message); break; }
                case ResultType.Error: {logger.Error(message); break; }
                default:
                {
                    logger.Info(message);
                    break;
                }
            }

            if(!UnattendedMode)
            {
                // No command line parameter that muss the program work in unattended mode
                MessageBoxWrapper msgBox = new MessageBoxWrapper();
                int result = msgBox.ShowMsgBoxOkCancel(message, Properties.Resources.torneTec_Setup, type, args);
                if(result == 0)
                {
                    logger.Info("User canceled the installation.");
                }
                else if(1 == result)
                {
                    logger.Info("User continues the installation");
                }

                return result;
            }

            return 1;
        }

        private bool OnRestartRequest(RestartType restartType, out bool retrySetupAfterRestart)
        {
            logger.Debug("OnRestartRequest");
            // Cleared first, so RestartNow is true only if this request ends with the user
            // choosing to restart.
            RestartNow = false;
            // In unattended mode nothing is shown or restarted, and both the return value and
            // retrySetupAfterRestart are false.
            if(UnattendedMode)
            {
                // Do not show restart dlg, if we are running in unattended mode!
                retrySetupAfterRestart = false;
                return false;
            }
            if(restartType == RestartType.PendingAdministrator)
            {
                logger.Warn(Properties.Resources.PreMsRestart_ShowRestartDlg_Found_a_pending_restart_as_administrator_);
            }
            else if(restartType == RestartType.PendingUser)
            {
                logger.Warn(Properties.Resources.RestartRequiredDialog_RestartRequiredDialog_Load_Found_a_pending_restart);
            }
            PreMsRestart restartDlg = new PreMsRestart(logger,PreBsCmdLineStates);
            restartDlg.ShowRestartDlg(restartType);
            retrySetupAfterRestart = restartDlg.RetrySetup;
            // RestartNow is set before the restart call, so Run stops with 1 even when the call
            // throws and only warnings are logged.
            if(restartDlg.RestartSystem)
            {
                RestartNow = true;
                logger.Info(Properties.Resources.PreMastersetupGui_OnRestartRequest_torneTec_Setup_is_restarting_the_computer___);
                try
                {
                    IOperatingSystemCommands operatingSystemCommands = new OperatingSystemCommands();
                    operatingSystemCommands.RestartWindowsComputer();
                }
                catch(Exception ex)
                {
                    // Do not throw exception! Report error and continue!
                    logger.Warn(string.Format(Properties.Resources.PreMastersetupGui_OnRestartRequest_torneTec_Setup_could_not_restart_the_computer__Reason___0__, ex.Message));
                    logger.Warn(Properties.Resources.PreMastersetupGui_OnRestartRequest_Please_restart_the_computer_manually_);
                }
            }
            return restartDlg.RestartSystem;
        }

        /// <summary>
        /// Returns true when the install was skipped.
        /// </summary>
        private bool AskRedistInstallRequiredGui(RedistributableManagement redistributableManagement)
        {
            // Reset for each call, so the flag reflects only the current decision.
            RedistInstallationSkipped = false;
            logger.Debug("OnAskRedistInstallRequired");
            PreMsInstallRedist installRedist = new PreMsInstallRedist(logger);

            // In unattended mode the install starts without asking, and its outcome arrives later
            // through the callbacks registered in Run.
            if (UnattendedMode)
            {
                RedistInstallationSkipped = false;
                CallRedistInstall(redistributableManagement);
            }
            else
            {
                // The dialog returns false when the user declined, and that counts as skipped.
                RedistInstallationSkipped = !installRedist.ShowRedistDialog(redistributableManagement);
            }

            // Only the skip path signals here. After a started install, the outcome's callback
            // gives the signal.
            if (RedistInstallationSkipped)
            {
                autoResetEvent.Set();
            }
            return RedistInstallationSkipped;
        }

        /// <summary>
        /// Runs when the install succeeded without a restart; no flag is set, so the signal lets
        /// Run continue to the master setup.
        /// </summary>
        private void OnRedistInstallSucceeded()
        {
            logger.Debug("OnRedistInstallSucceeded");
            // No flag is set, so Run goes on to the master setup.
            autoResetEvent.Set();
        }

        private bool OnRedistInstallRestartRequired(out bool retry)
        {
            logger.Debug("OnRedistInstallRestartRequired");
            // Set first, so Run ends with 1 whatever the user picks in the restart dialog.
            RedistRequiresRestart = true;
            RestartNow = false;
            if (UnattendedMode)
            {
                // Do not show restart dlg, if we are running in unattended mode!
                retry = false;
                // Signals before returning so the WaitOne in Run is released without any dialog.
                autoResetEvent.Set();
                logger.Info(Properties.Resources.Aborting_torneTec_Setup_);
                return false;
            }

            PreMsRestart restartDlg = new PreMsRestart(logger, PreBsCmdLineStates);
            restartDlg.ShowRestartDlg(RestartType.PendingUser);
            retry = restartDlg.RetrySetup;
            if (restartDlg.RestartSystem)
            {
                if (retry)
                {
                    logger.Info("User decided to restart the computer and want to start "+ Properties.Resources.torneTec_Setup +" automatically again.");
                }
                else
                {
                    logger.Info("User decided to restart the computer.");
                }

                RestartNow = true;
                logger.Info(Properties.Resources.PreMastersetupGui_OnRedistInstallRestartRequired_torneTec_Setup_is_restarting_the_computer___);
                try
                {
                    IOperatingSystemCommands operatingSystemCommands = new OperatingSystemCommands();
                    operatingSystemCommands.RestartWindowsComputer();
                }
                catch (Exception ex)
                {
                    // Do not throw exception! Report error and continue!
                    logger.Warn(string.Format(Properties.Resources.PreMastersetupGui_OnRestartRequest_torneTec_Setup_could_not_restart_the_computer__Reason___0__, ex.Message));
                    logger.Warn(Properties.Resources.PreMastersetupGui_OnRedistInstallRestartRequired_Please_Restart_the_computer_manually_);
                }
            }
            else
            {
                logger.Error("User decided not to restart the computer.");
            }
            // Both dialog outcomes signal here, after any restart attempt, so Run resumes only
            // once the user has decided.
            autoResetEvent.Set();
            return restartDlg.RestartSystem;
        }

        /// <summary>
        /// The message is shown and logged first, then the flag is set before signalling, so Run
        /// sees RedistError as soon as it wakes.
        /// </summary>
        private void OnRedistInstallError(string message)
        {
            logger.Debug("OnRedistInstallError");
            OnErrorMessage(message);
            RedistError = true;
            autoResetEvent.Set();
        }

        /// <summary>
        /// Fire-and-forget: the result is reported only through the callbacks registered in Run,
        /// which release its wait.
        /// </summary>
        private void CallRedistInstall(RedistributableManagement redistributableManagement)
        {
            Task.Run(() => {
                redistributableManagement.InstallMissingRedistributable();
            });
        }

        #endregion

    }
}
