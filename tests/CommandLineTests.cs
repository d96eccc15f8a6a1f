/*
 * Runs the pre-installer end to end through TestSetup and checks exit codes and log lines for a
 * plain start, the argument handoff, help, a missing master setup, the no-GUI switch, a second
 * instance and the crash log. Each test starts from TestSetup.Prepare in the constructor. Answers
 * scripts replies to dialogs by form name, and an Answers with no entries gives no replies at all.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Constants;
using torneTec.SetupGen.PreMastersetup.Dialogs;
using torneTec.SetupGen.PreMastersetup.SetupGui.Exceptions;
using Xunit;

namespace torneTec.SetupGen.PreMastersetup.Tests
{
    public class CommandLineTests
    {
        public CommandLineTests()
        {
            TestSetup.Prepare();
        }

        [Fact]
        public void PlainStartRunsTheMasterSetupAndEndsWithItsExitCode()
        {
            using(new Answers())
            {
                Assert.Equal(0, TestSetup.Run("/x"));
            }
            Assert.Contains("The master setup ended with exit code 0.", TestSetup.Log());
        }

        [Fact]
        public void MasterSetupGetsEveryArgumentAndItsErrorCodeIsTheExitCode()
        {
            string received = Path.Combine(TestSetup.ExeFolder, "received.txt");
            // The script writes each argument it receives on its own line and exits with 7, so the
            // test can check both the quoting and the exit code.
            TestSetup.WriteScript(TestSetup.MasterSetup, "printf '%s\\n' \"$@\" > \"" + received + "\"\nexit 7");
            // The argument a b holds a space, so StartupCheck quotes it; it must still arrive as a
            // single argument.
            Assert.Equal(7, TestSetup.Run(CmdLineArgs.NoGuiParam, "a b", "/c"));
            Assert.Equal(new[] { CmdLineArgs.NoGuiParam, "a b", "/c" }, File.ReadAllLines(received));
            Assert.Contains("ERROR torneTec.PreMastersetup: The master setup ended with the error code 7.", TestSetup.Log());
        }

        [Fact]
        public void HelpShowsEverySwitchAndChecksNothingElse()
        {
            // Deleting the master setup proves that help never reaches the file check, since
            // StartupCheck returns true on the help switch first.
            File.Delete(TestSetup.MasterSetup);
            string title = null, text = null;
            Action<System.Windows.Forms.Form> read = form =>
            {
                title = form.Text;
                text = ((HelpDialog)form).textBoxHelpText.Text;
            };
            // Adding read to the OK click makes one multicast handler that reads the form's title
            // and text before it is closed.
            using(new Answers(("HelpDialog", read + Answers.Click("OK"))))
            {
                Assert.Equal(0, TestSetup.Run(CmdLineArgs.HelpParam));
            }
            Assert.Equal("torneTec Setup Commands", title);
            Assert.Contains("PreMastersetup version", text);
            // Each public constant in CmdLineArgs must start a line of the help text and be
            // followed by a space; prefixing NewLine lets the first line match too, so a new
            // switch left out of the help fails here.
            foreach(FieldInfo field in typeof(CmdLineArgs).GetFields())
            {
                Assert.Contains(Environment.NewLine + field.GetValue(null) + " ", Environment.NewLine + text);
            }
        }

        [Fact]
        public void MissingMasterSetupIsAnErrorThatNamesThePath()
        {
            File.Delete(TestSetup.MasterSetup);
            using(new Answers(("MessageBoxForm", Answers.Click("OK"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            Assert.Contains("ERROR torneTec.PreMastersetup: The master setup was not found: " + TestSetup.MasterSetup, TestSetup.Log());
            Assert.Contains("Aborting torneTec Setup.", TestSetup.Log());
        }

        [Fact]
        public void NoGuiSwitchOnlyLogs()
        {
            File.Delete(TestSetup.MasterSetup);
            // The same missing-file case with the no-GUI switch and no scripted replies; the log
            // must still name the path.
            using(new Answers())
            {
                Assert.Equal(1, TestSetup.Run(CmdLineArgs.NoGuiParam));
            }
            Assert.Contains("The master setup was not found: " + TestSetup.MasterSetup, TestSetup.Log());
        }

        [Fact]
        public void SecondInstanceIsRefused()
        {
            // Owning the named mutex here makes the real entry point meet another instance; the
            // test holds it until the using block disposes it.
            using(new Mutex(true, DsPreMsConstants.MutexNamePreMasterSetup))
            {
                // The entry point is found through the assembly that holds HelpDialog and invoked
                // with one string array, the shape Main receives.
                MethodInfo main = typeof(HelpDialog).Assembly.EntryPoint;
                Assert.Equal(1, main.Invoke(null, new object[] { new[] { CmdLineArgs.NoGuiParam } }));
            }
            Assert.Contains("ERROR torneTec.PreMastersetup: PreMastersetup is already running.", TestSetup.Log());
        }

        [Fact]
        public void UnhandledExceptionWritesTheCrashLog()
        {
            string crashLog = Path.Combine(Path.GetTempPath(), DsPreMsConstants.LogFolderName, "torneTec_PreMastersetup.log");
            File.Delete(crashLog);
            // The handler is called directly with an exception, so this covers writing the crash
            // log, not the event hookup.
            UnhandledExceptions.HandleUnknownException(this, new UnhandledExceptionEventArgs(new InvalidOperationException("broken"), true));
            Assert.Contains("Error message : broken", File.ReadAllText(crashLog));
        }
    }
}
