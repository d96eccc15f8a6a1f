using System.IO;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using Xunit;

namespace torneTec.SetupGen.PreMastersetup.Tests
{
    public class RedistributableTests
    {
        public RedistributableTests()
        {
            TestSetup.Prepare();
            TestSetup.SetLocalMachine(TestSetup.NetFrameworkKey, "Release", null);
        }

        [Fact]
        public void MissingDotNetIsInstalledThenTheComputerRestarts()
        {
            using(new Answers(("RedistributableInstallDialog", Answers.Click("OK")),
                              ("RestartRequiredDialog", Answers.Click("checkBoxRestartSetup", "btnRestart"))))
            {
                Assert.Equal(1, TestSetup.Run("/x"));
            }
            Assert.Equal("\"" + TestSetup.ExePath + "\" /x", TestSetup.RunOnce());
            Assert.Contains("The redistributable was installed, exit code 0.", TestSetup.Log());
            Assert.Contains("torneTec Setup is restarting the computer...", TestSetup.Log());
        }

        [Fact]
        public void CancelledInstallOrRestartStops()
        {
            using(new Answers(("RedistributableInstallDialog", Answers.Click("Cancel"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            Assert.DoesNotContain("Installing the redistributable", TestSetup.Log());

            using(new Answers(("RedistributableInstallDialog", Answers.Click("OK")),
                              ("RestartRequiredDialog", Answers.Click("btnCancel"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            Assert.Contains("User decided not to restart the computer.", TestSetup.Log());
            Assert.Null(TestSetup.RunOnce());
        }

        [Fact]
        public void MissingInstallerIsAnErrorWithTheReason()
        {
            File.Delete(TestSetup.Installer);
            using(new Answers(("RedistributableInstallDialog", Answers.Click("OK")), ("MessageBoxForm", Answers.Click("OK"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            Assert.Contains("ERROR torneTec.PreMastersetup: Could not start the redistributable installer " + TestSetup.Installer + ". Reason: ", TestSetup.Log());
        }

        [Fact]
        public void UnattendedRunInstallsWithoutAskingAndStops()
        {
            using(new Answers())
            {
                Assert.Equal(1, TestSetup.Run(CmdLineArgs.InstallParam, CmdLineArgs.NoGuiParam));
            }
            Assert.Contains("The redistributable was installed, exit code 0.", TestSetup.Log());

            TestSetup.WriteScript(TestSetup.Installer, "exit 5");
            using(new Answers())
            {
                Assert.Equal(1, TestSetup.Run(CmdLineArgs.UnInstallParam, CmdLineArgs.NoGuiParam));
            }
            Assert.Contains("The redistributable installer ended with the error code 5.", TestSetup.Log());
        }
    }
}
