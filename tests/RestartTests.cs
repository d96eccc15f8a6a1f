/*
 * Tests how the pre-installer's GUI handles a missing or old Windows version and a pending
 * restart. Each test starts from the machine state that TestSetup.Prepare builds and changes one
 * registry value. It then runs the GUI while Answers clicks through the expected dialog, and
 * checks the exit code, the log and the RunOnce value. Answers fails the test on Dispose if a
 * dialog was unexpected or never appeared, so each using block also asserts which dialogs show.
 */
using System;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Enums;
using torneTec.SetupGen.PreMastersetup.Core.Implementation;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.SetupGui;
using Xunit;

namespace torneTec.SetupGen.PreMastersetup.Tests
{
    public class RestartTests
    {
        private const string RebootPendingKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";

        /// <summary>
        /// xUnit builds a new instance for every test, so the registry and the log are reset before
        /// each one.
        /// </summary>
        public RestartTests()
        {
            TestSetup.Prepare();
        }

        [Fact]
        public void OldOrUnknownWindowsAsksWhetherToGoOn()
        {
            // Deleting the value makes the version unreadable, and Cancel on the warning dialog
            // ends the run with 1.
            TestSetup.SetLocalMachine(TestSetup.WindowsVersionKey, "CurrentMajorVersionNumber", null);
            using(new Answers(("MessageBoxForm", Answers.Click("Cancel"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            Assert.Contains("WARN torneTec.PreMastersetup: The Windows version could not be read.", TestSetup.Log());

            // Version 6 is below the 10 that Prepare sets, so the dialog appears again; OK lets
            // the run go on to 0. The log holds both runs, since only Prepare deletes it.
            TestSetup.SetLocalMachine(TestSetup.WindowsVersionKey, "CurrentMajorVersionNumber", 6);
            using(new Answers(("MessageBoxForm", Answers.Click("OK"))))
            {
                Assert.Equal(0, TestSetup.Run());
            }
            Assert.Contains("Found Windows version 6.", TestSetup.Log());
        }

        [Fact]
        public void PendingRestartRestartsAndResumesTheSetupAfterIt()
        {
            // Any value under this key leads to the restart dialog.
            TestSetup.SetLocalMachine(RebootPendingKey, "x", 1);
            using(new Answers(("RestartRequiredDialog", Answers.Click("checkBoxRestartSetup", "btnRestart"))))
            {
                Assert.Equal(1, TestSetup.Run("a b"));
            }
            // The argument "a b" is quoted again because it contains a space.
            Assert.Equal("\"" + TestSetup.ExePath + "\" \"a b\"", TestSetup.RunOnce());
            Assert.Contains("torneTec Setup is restarting the computer...", TestSetup.Log());
            Assert.DoesNotContain("could not restart", TestSetup.Log());
        }

        [Fact]
        public void PendingRestartCancelledOrUnattendedStops()
        {
            // A multi-string rename list is the second source of a pending restart.
            TestSetup.SetLocalMachine(@"SYSTEM\CurrentControlSet\Control\Session Manager", "PendingFileRenameOperations", new[] { "a", "b" });
            using(new Answers(("RestartRequiredDialog", Answers.Click("checkBoxRestartSetup", "btnCancel"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            // An empty Answers asserts that an unattended install shows no dialog.
            using(new Answers())
            {
                Assert.Equal(1, TestSetup.Run(CmdLineArgs.InstallParam));
            }
            Assert.Null(TestSetup.RunOnce());
            Assert.Contains("Aborting torneTec Setup.", TestSetup.Log());
        }

        [Fact]
        public void RestartThatCannotStartAsksForAManualRestart()
        {
            TestSetup.SetLocalMachine(RebootPendingKey, "x", 1);
            string path = Environment.GetEnvironmentVariable("PATH");
            // An empty PATH hides the stub shutdown.exe, so the restart cannot start. The finally
            // block restores PATH for later tests.
            Environment.SetEnvironmentVariable("PATH", "");
            try
            {
                using(new Answers(("RestartRequiredDialog", Answers.Click("btnRestart"))))
                {
                    Assert.Equal(1, TestSetup.Run());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            Assert.Contains("torneTec Setup could not restart the computer. Reason: ", TestSetup.Log());
            Assert.Null(TestSetup.RunOnce());
        }

        [Fact]
        public void ResumeIsNotOfferedWhereTheSourceFolderIsGoneAfterTheRestart()
        {
            IPreMsLogger logger = new PreMsLogger(new System.Collections.Generic.List<ILogger>());
            // Calls PreMsRestart directly: ticking the resume box still leaves RetrySetup false
            // here.
            PreMsRestart restart = new PreMsRestart(logger, new PreBsCmdLineStates { SourcePathSupportsRestart = false });
            using(new Answers(("RestartRequiredDialog", Answers.Click("checkBoxRestartSetup", "btnRestart"))))
            {
                restart.ShowRestartDlg(RestartType.PendingUser);
            }
            Assert.True(restart.RestartSystem);
            Assert.False(restart.RetrySetup);
        }

        [Fact]
        public void UnattendedRunGoesOnOnOldWindows()
        {
            TestSetup.SetLocalMachine(TestSetup.WindowsVersionKey, "CurrentMajorVersionNumber", null);
            using(new Answers())
            {
                // The repair parameter runs unattended, so no dialog appears and the run goes on
                // to 0.
                Assert.Equal(0, TestSetup.Run(CmdLineArgs.RepairParam));
            }
        }
    }
}
