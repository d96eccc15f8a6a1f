/*
 * Entry point: fixes the thread culture to en-US, hooks the unhandled-exception logger, creates a
 * plain-text logger and uses a named mutex so only one instance runs at a time. If the mutex
 * already exists, the program logs an error, shows a box unless the no-GUI parameter is present,
 * and exits with 1. Otherwise it runs PreMastersetupGui, releases the mutex and returns the result
 * as the process exit code.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using torneTec.SetupGen.PreMastersetup.Core.Implementation;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.Properties;
using torneTec.SetupGen.PreMastersetup.SetupGui.Exceptions;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Constants;

namespace torneTec.SetupGen.PreMastersetup.SetupGui
{
    static class Program
    {
        private static IPreMsLogger _logger;
        private static Mutex _mutex;
        private static int appExitCode;
        private static bool silentMode;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            appExitCode = 0;
            // Read this early because the duplicate-instance message must respect it before the
            // GUI object exists.
            silentMode = args.Contains(CmdLineArgs.NoGuiParam);
            // Hooked before the logger and the mutex are set up, so an exception thrown there
            // still reaches the temp log file.
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptions.HandleUnknownException;

            // Setting both the culture and the UI culture to en-US makes formatting and resource
            // lookup independent of the machine's language settings.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);

            _logger = new PreMsLogger(new System.Collections.Generic.List<ILogger> {
                new PlainTextLogger()
            });

            _logger.Info("--------------- Starting "+ Resources.Name_PreMastersetup + "  ---------------");

            IGeneralLogInfos infos = new GeneralLogInfos();
            _logger.Info(Resources.Tornetec + " " + Resources.Name_PreMastersetup + " version " + infos.ProgramFileVersion());

            bool mutexCreatedNew;
            // With initiallyOwned true, a newly created mutex is owned by this thread until
            // ReleaseMutex; if a mutex with this name already exists, mutexCreatedNew comes back
            // false.
            _mutex = new Mutex(true, DsPreMsConstants.MutexNamePreMasterSetup, out mutexCreatedNew);
            if(!mutexCreatedNew)
            {
                string msg = Resources.Program_Main_PreMastersetup_is_already_running_;
                _logger.Error(msg);
                if (!silentMode)
                {
                    // No command line parameter that muss the program work in silent mode
                    MessageBox.Show(msg, Resources.torneTec_Setup, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Exit with Error
                return 1;
            }

            // Visual styles must be enabled before the first form is created, which happens only
            // inside Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            PreMastersetupGui preMasterSetupGui = new PreMastersetupGui(_logger, args);
            appExitCode = preMasterSetupGui.Run();

            if (mutexCreatedNew)
            {
                _mutex.ReleaseMutex();
            }
            _logger.Debug($"Exit App: {appExitCode}");
            return appExitCode;
        }
    }
}
