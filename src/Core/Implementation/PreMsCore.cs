/*
 * Runs the checks that come before the master setup and reports every question and result through
 * the public delegate fields, which must all be set before StartupCheck runs, since they are
 * called without a null test. StartupCheck builds the command-line states, the master setup's
 * path, the argument string and the RunOnce command, and hands them out. Then it either shows help
 * or runs the file, operating system and pending restart checks in that order, stopping at the
 * first that fails. CheckRedistributable is a separate step that reuses the RunOnce command built
 * by StartupCheck, so it belongs after it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Microsoft.Win32;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Constants;
using torneTec.SetupGen.PreMastersetup.Core.Enums;
using torneTec.SetupGen.PreMastersetup.Core.Events;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    /// <summary>
    /// The checks before the master setup: command line, operating system, pending restart and the
    /// .NET 4.8 redistributable. It asks and reports only through the callbacks.
    /// </summary>
    public class PreMsCore
    {
        private const string WindowsVersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private const string NetFrameworkKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        // The Release value of .NET Framework 4.8.
        private const int DotNet48Release = 528040;
        private static readonly string[] RebootPendingKeys =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending",
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired"
        };
        private const string SessionManagerKey = @"SYSTEM\CurrentControlSet\Control\Session Manager";

        private readonly IPreMsLogger logger;
        private readonly string[] args;
        private readonly string exePath;
        private readonly string setupFolder;
        private string runOnceCommand;

        public Func<string, ResultType, string[], int> NotificationUserFeedbackOsSupportHandlerCallBack;
        public Action<string> InitializationErrorCallBack;
        public Action HelpParamHandler;
        public AskRestartHandler AskRestartMessageHandler;
        public Action<string, string, string> MasterSetupCommandsUpdateHandler;
        public Action<PreBsCmdLineStates> CommandLineStatesInitializedHandler;

        public PreMsCore(IPreMsLogger logger, string[] args)
        {
            this.logger = logger;
            this.args = args;
            exePath = typeof(PreMsCore).Assembly.Location;
            setupFolder = Path.GetDirectoryName(exePath);
        }

        /// <summary>
        /// Returns false when the setup must stop. True with the help switch, after a restart was
        /// accepted, or when every check passed.
        /// </summary>
        public bool StartupCheck()
        {
            // Normalized to end in exactly one separator so the prefix test below cannot match a
            // sibling folder: with temp C:\Temp\, a setup in C:\TempX gives C:\TempX\, which does
            // not start with C:\Temp\, while C:\Temp itself gives C:\Temp\ and matches.
            string tempFolder = Path.GetFullPath(Path.GetTempPath()).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Help is an exact, case-sensitive match of a whole argument, so /HELP does not count.
            PreBsCmdLineStates states = new PreBsCmdLineStates
            {
                Help = args.Contains(CmdLineArgs.HelpParam),
                SourcePathSupportsRestart = !(setupFolder + Path.DirectorySeparatorChar).StartsWith(tempFolder, StringComparison.OrdinalIgnoreCase)
            };
            // The states go out before any check, so the receiver has them even when a later check
            // stops the setup.
            CommandLineStatesInitializedHandler(states);

            string masterSetupPath = Path.Combine(setupFolder, DsPreMsConstants.MasterSetupFileName);
            // Arguments with a space are wrapped in quotes, the rest pass as they are: /nogui, a b
            // and /c become /nogui "a b" /c.
            string argumentString = string.Join(" ", args.Select(arg => arg.Contains(" ") ? "\"" + arg + "\"" : arg));
            // The RunOnce command starts this exe again with the same arguments; TrimEnd drops the
            // trailing space left when there are no arguments.
            runOnceCommand = ("\"" + exePath + "\" " + argumentString).TrimEnd();
            logger.Debug("Arguments: " + argumentString);
            // Sent before the help branch, so the path, arguments and RunOnce command are known to
            // the receiver on every path.
            MasterSetupCommandsUpdateHandler(masterSetupPath, argumentString, runOnceCommand);

            // Help ends the checks with true even when the master setup is missing.
            if(states.Help)
            {
                HelpParamHandler();
                return true;
            }

            if(!File.Exists(masterSetupPath))
            {
                InitializationErrorCallBack("The master setup was not found: " + masterSetupPath);
                return false;
            }

            // The && means the pending-restart check runs only when the operating system was
            // accepted.
            return CheckOperatingSystem() && CheckPendingRestart();
        }

        /// <summary>
        /// Windows 10 or later goes on; else the user decides.
        /// </summary>
        private bool CheckOperatingSystem()
        {
            object majorVersion = ReadLocalMachineValue(WindowsVersionKey, "CurrentMajorVersionNumber");
            // Only a value read as int of 10 or more passes; a missing key or value, or another
            // type, falls through to the question.
            if(majorVersion is int && (int)majorVersion >= 10)
            {
                logger.Info("Windows version: " + majorVersion);
                return true;
            }

            string found = majorVersion == null ? "The Windows version could not be read." : "Found Windows version " + majorVersion + ".";
            string message = found + " torneTec Setup requires Windows 10 or later." + Environment.NewLine
                             + "Click OK to continue anyway, or Cancel to close torneTec Setup.";
            // Only a callback result of 1 lets the setup go on; any other value stops it.
            return NotificationUserFeedbackOsSupportHandlerCallBack(message, ResultType.CustomWarning, args) == 1;
        }

        /// <summary>
        /// A pending restart goes on only when the user restarts now.
        /// </summary>
        private bool CheckPendingRestart()
        {
            // Either reboot key existing, or the PendingFileRenameOperations value being present,
            // counts as pending; Any stops at the first key found.
            bool pending = RebootPendingKeys.Any(LocalMachineKeyExists)
                           || ReadLocalMachineValue(SessionManagerKey, "PendingFileRenameOperations") != null;
            if(!pending)
            {
                return true;
            }

            logger.Info("A restart of the computer is pending.");
            // An administrator token gives PendingAdministrator and every other user PendingUser;
            // the type goes to the handler unchanged.
            RestartType restartType = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator)
                ? RestartType.PendingAdministrator
                : RestartType.PendingUser;
            bool retry;
            // False from the handler stops the setup; true ends the check as passed, matching
            // StartupCheck's contract.
            if(!AskRestartMessageHandler(restartType, out retry))
            {
                return false;
            }
            // The RunOnce entry is written only when the restart is accepted and a retry is asked
            // for, so the next logon starts this exe again with the same arguments.
            if(retry)
            {
                OperatingSystemCommands.RegisterRunOnce(runOnceCommand);
            }
            return true;
        }

        /// <summary>
        /// Returns true when the check ran. The manager is null when .NET 4.8 is present.
        /// </summary>
        public bool CheckRedistributable(out RedistributableManagement redistributableManagement)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // error return.
            redistributableManagement = null;
            object release;
            try
            {
                // Only the registry read is guarded; a failure returns false, meaning the check
                // did not run, with the manager left null.
                release = ReadLocalMachineValue(NetFrameworkKey, "Release");
            }
            catch(Exception e)
            {
                logger.Error("Could not check for .NET Framework 4.8. Reason: " + e.Message);
                return false;
            }

            // A Release of 528040 or more counts as present; a missing key or value gives null and
            // falls to the install path.
            if(release is int && (int)release >= DotNet48Release)
            {
                logger.Info(".NET Framework 4.8 is installed, release " + release + ".");
                return true;
            }

            logger.Info(".NET Framework 4.8 is missing.");
            // The installer path is resolved against the setup folder, so the Redist folder must
            // sit beside the exe.
            redistributableManagement = new RedistributableManagement(logger,
                Path.Combine(setupFolder, DsPreMsConstants.DotNet48InstallerRelativePath), runOnceCommand);
            return true;
        }

        private static object ReadLocalMachineValue(string subKey, string valueName)
        {
            using(RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                // A missing subkey gives null here rather than an exception, through the
                // null-conditional call.
                return key?.GetValue(valueName);
            }
        }

        private static bool LocalMachineKeyExists(string subKey)
        {
            using(RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                return key != null;
            }
        }
    }
}
