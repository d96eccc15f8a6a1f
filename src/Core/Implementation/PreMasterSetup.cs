using System;
using System.Diagnostics;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    /// <summary>
    /// Starts the master setup and hands on its exit code.
    /// </summary>
    public class PreMasterSetup
    {
        private readonly IPreMsLogger logger;
        public Action<string> MasterSetupErrorCallBack;

        public PreMasterSetup(IPreMsLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Waits for the master setup. Returns its exit code, or 1 when it could not be started.
        /// </summary>
        public int PerformMasterSetup(string exe, string arguments)
        {
            logger.Info("Starting the master setup: " + exe + " " + arguments);
            int exitCode;
            try
            {
                using(Process process = Process.Start(new ProcessStartInfo(exe, arguments) { UseShellExecute = false }))
                {
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            catch(Exception e)
            {
                MasterSetupErrorCallBack("Could not start the master setup " + exe + ". Reason: " + e.Message);
                return 1;
            }

            logger.Info("The master setup ended with exit code " + exitCode + ".");
            if(exitCode != 0)
            {
                MasterSetupErrorCallBack("The master setup ended with the error code " + exitCode + ".");
            }
            return exitCode;
        }
    }
}
