using System;
using System.Diagnostics;
using torneTec.SetupGen.PreMastersetup.Core.Events;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    /// <summary>
    /// Installs the missing .NET 4.8 redistributable from the offline installer that ships with the
    /// setup, and reports the outcome through the callbacks.
    /// </summary>
    public class RedistributableManagement
    {
        private readonly IPreMsLogger logger;
        private readonly string installerPath;
        private readonly string runOnceCommand;
        /// <summary>
        /// Optional: called when the installer has ended, before the outcome is reported.
        /// </summary>
        public Action RedistInstallationFinished;
        public Action RedistInstallSucceeded;
        public RedistInstallRestartRequiredHandler RedistInstallRestartRequired;
        public Action<string> RedistInstallError;

        public RedistributableManagement(IPreMsLogger logger, string installerPath, string runOnceCommand)
        {
            this.logger = logger;
            this.installerPath = installerPath;
            this.runOnceCommand = runOnceCommand;
        }

        /// <summary>
        /// Runs the installer quietly and waits. Ends in exactly one call of RedistInstallSucceeded,
        /// RedistInstallRestartRequired or RedistInstallError.
        /// </summary>
        public void InstallMissingRedistributable()
        {
            logger.Info("Installing the redistributable: " + installerPath);
            string error = null;
            int exitCode = 0;
            try
            {
                using(Process process = Process.Start(new ProcessStartInfo(installerPath, "/q /norestart") { UseShellExecute = false }))
                {
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            catch(Exception e)
            {
                error = "Could not start the redistributable installer " + installerPath + ". Reason: " + e.Message;
            }
            RedistInstallationFinished?.Invoke();

            // 0: installed; 1641 and 3010: installed, a restart is needed to finish.
            if(error == null && (exitCode == 0 || exitCode == 1641 || exitCode == 3010))
            {
                logger.Info("The redistributable was installed, exit code " + exitCode + ".");
                bool retry;
                if(exitCode == 0)
                {
                    RedistInstallSucceeded();
                }
                else if(RedistInstallRestartRequired(out retry) && retry)
                {
                    OperatingSystemCommands.RegisterRunOnce(runOnceCommand);
                }
                return;
            }
            RedistInstallError(error ?? "The redistributable installer ended with the error code " + exitCode + ".");
        }
    }
}
