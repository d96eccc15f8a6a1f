/*
 * Runs the pre-installer with the .NET Release value set to null and checks the install path:
 * accepted, cancelled, installer missing, and unattended runs with a succeeding and then a failing
 * installer. Each test starts from TestSetup.Prepare, and replies to RedistributableInstallDialog
 * and message boxes are scripted through Answers.
 */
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
            // A null Release is not an int, so the 528040 comparison fails and
            // CheckRedistributable hands back a manager to install with.
            TestSetup.SetLocalMachine(TestSetup.NetFrameworkKey, "Release", null);
        }

        [Fact]
        public void MissingDotNetIsInstalledThenTheMasterSetupStarts()
        {
            using(new Answers(("RedistributableInstallDialog", Answers.Click("OK"))))
            {
                Assert.Equal(0, TestSetup.Run("/x"));
            }
            Assert.Contains("The redistributable was installed, exit code 0.", TestSetup.Log());
            Assert.Contains("The master setup ended with exit code 0.", TestSetup.Log());
        }

        [Fact]
        public void CancelledInstallStops()
        {
            using(new Answers(("RedistributableInstallDialog", Answers.Click("Cancel"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            // Cancel must stop before the installer starts, since InstallMissingRedistributable
            // logs this line before anything else.
            Assert.DoesNotContain("Installing the redistributable", TestSetup.Log());
        }

        [Fact]
        public void MissingInstallerIsAnErrorWithTheReason()
        {
            // With the installer file gone, Process.Start throws and the logged message carries
            // the exception's reason after the path.
            File.Delete(TestSetup.Installer);
            using(new Answers(("RedistributableInstallDialog", Answers.Click("OK")), ("MessageBoxForm", Answers.Click("OK"))))
            {
                Assert.Equal(1, TestSetup.Run());
            }
            Assert.Contains("ERROR torneTec.PreMastersetup: Could not start the redistributable installer " + TestSetup.Installer + ". Reason: ", TestSetup.Log());
        }

        [Fact]
        public void UnattendedRunInstallsWithoutAsking()
        {
            using(new Answers())
            {
                Assert.Equal(0, TestSetup.Run(CmdLineArgs.InstallParam, CmdLineArgs.NoGuiParam));
            }
            Assert.Contains("The master setup ended with exit code 0.", TestSetup.Log());

            // An exit code of 5 is not 0, 1641 or 3010, so RedistInstallError gets the error-code
            // text instead of the success or restart callbacks.
            TestSetup.WriteScript(TestSetup.Installer, "exit 5");
            using(new Answers())
            {
                Assert.Equal(1, TestSetup.Run(CmdLineArgs.UnInstallParam, CmdLineArgs.NoGuiParam));
            }
            Assert.Contains("The redistributable installer ended with the error code 5.", TestSetup.Log());
        }
    }
}
