using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using torneTec.SetupGen.PreMastersetup.Core.Constants;
using torneTec.SetupGen.PreMastersetup.Core.Implementation;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.SetupGui;
using Xunit;

// The GUI's wait event, the registry store and the log file are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace torneTec.SetupGen.PreMastersetup.Tests
{
    /// <summary>
    /// Prepares the pre-installer's folder, Mono's registry store and PATH, and runs the GUI as
    /// Program joins it. HOME (the CurrentUser store) and TMPDIR are read by Mono once at start,
    /// so the test command sets them.
    /// </summary>
    internal static class TestSetup
    {
        public const string WindowsVersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        public const string NetFrameworkKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        public static readonly string ExePath = typeof(PreMsCore).Assembly.Location;
        public static readonly string ExeFolder = Path.GetDirectoryName(ExePath);
        public static readonly string MasterSetup = Path.Combine(ExeFolder, DsPreMsConstants.MasterSetupFileName);
        public static readonly string Installer = Path.Combine(ExeFolder, DsPreMsConstants.DotNet48InstallerRelativePath);
        private static readonly string LogFile = Path.Combine(Path.GetTempPath(), DsPreMsConstants.LogFolderName, DsPreMsConstants.LogFileName);
        private static readonly string Stubs = Path.GetFullPath(Path.Combine(ExeFolder, "..", "..", "..", "..", "stubs"));

        static TestSetup()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "registry"));
            // shutdown.exe is found on PATH, as on Windows.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// A machine that passes every check: Windows 10, no pending restart, .NET 4.8, and the
        /// master setup and installer stand-ins beside the pre-installer.
        /// </summary>
        public static void Prepare()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Installer));
            File.Copy(Path.Combine(Stubs, DsPreMsConstants.MasterSetupFileName), MasterSetup, true);
            File.Copy(Path.Combine(Stubs, Path.GetFileName(Installer)), Installer, true);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            Registry.LocalMachine.DeleteSubKeyTree("SYSTEM", false);
            Registry.CurrentUser.DeleteSubKeyTree(DsPreMsConstants.RunOnceKey, false);
            SetLocalMachine(WindowsVersionKey, "CurrentMajorVersionNumber", 10);
            SetLocalMachine(NetFrameworkKey, "Release", 528040);
            File.Delete(LogFile);
        }

        /// <summary>
        /// Sets the value, or deletes it when it is null.
        /// </summary>
        public static void SetLocalMachine(string subKey, string name, object value)
        {
            using(RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
            {
                if(value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
            }
        }

        public static void WriteScript(string path, string body)
        {
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }

        public static int Run(params string[] args)
        {
            IPreMsLogger logger = new PreMsLogger(new List<ILogger> { new PlainTextLogger() });
            return new PreMastersetupGui(logger, args).Run();
        }

        public static string Log()
        {
            return File.ReadAllText(LogFile);
        }

        public static string RunOnce()
        {
            using(RegistryKey key = Registry.CurrentUser.OpenSubKey(DsPreMsConstants.RunOnceKey))
            {
                return key?.GetValue(DsPreMsConstants.RunOnceValueName) as string;
            }
        }
    }

    /// <summary>
    /// Answers the dialogs from a thread of its own, in the given order: each step names the
    /// form's type and what to do with it. A dialog that was not expected is closed and fails the
    /// test on Dispose, as does one that never came.
    /// </summary>
    internal sealed class Answers : IDisposable
    {
        private readonly (string form, Action<Form> act)[] steps;
        private readonly List<string> unexpected = new List<string>();
        private readonly Thread thread;
        private volatile bool stop;
        private int answered;

        public Answers(params (string form, Action<Form> act)[] steps)
        {
            this.steps = steps;
            thread = new Thread(Loop) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Ticks each check box and clicks each button, found by name or text, in that order.
        /// </summary>
        public static Action<Form> Click(params string[] controls)
        {
            return form =>
            {
                foreach(string nameOrText in controls)
                {
                    Control control = All(form).First(c => c.Name == nameOrText || c.Text == nameOrText);
                    if(control is CheckBox box)
                    {
                        box.Checked = true;
                    }
                    else
                    {
                        ((Button)control).PerformClick();
                    }
                }
            };
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private void Loop()
        {
            HashSet<Form> handled = new HashSet<Form>();
            while(!stop)
            {
                Thread.Sleep(200);
                Form[] shown;
                try
                {
                    shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated && !handled.Contains(f)).ToArray();
                }
                catch(InvalidOperationException)
                {
                    // The list changed while it was read.
                    continue;
                }
                foreach(Form form in shown)
                {
                    handled.Add(form);
                    if(answered < steps.Length && form.GetType().Name == steps[answered].form)
                    {
                        form.Invoke(steps[answered++].act, form);
                    }
                    else
                    {
                        unexpected.Add(form.GetType().Name);
                        form.Invoke(new Action(form.Close));
                    }
                }
            }
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
            Assert.Empty(unexpected);
            Assert.Equal(steps.Length, answered);
        }
    }
}
