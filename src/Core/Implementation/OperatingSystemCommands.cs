using System.Diagnostics;
using Microsoft.Win32;
using torneTec.SetupGen.PreMastersetup.Core.Constants;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    public class OperatingSystemCommands : IOperatingSystemCommands
    {
        /// <summary>
        /// Restarts the computer at once. Throws when shutdown.exe cannot be started.
        /// </summary>
        public void RestartWindowsComputer()
        {
            // Always the full file name: the bare name is another command on other systems.
            ProcessStartInfo startInfo = new ProcessStartInfo("shutdown.exe", "/r /t 0")
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            Process.Start(startInfo).Dispose();
        }

        /// <summary>
        /// Starts the command once at the user's next logon, that is after the restart.
        /// </summary>
        public static void RegisterRunOnce(string command)
        {
            using(RegistryKey key = Registry.CurrentUser.CreateSubKey(DsPreMsConstants.RunOnceKey))
            {
                key.SetValue(DsPreMsConstants.RunOnceValueName, command);
            }
        }
    }
}
