using System.IO;

namespace torneTec.SetupGen.PreMastersetup.Core.Constants
{
    public static class DsPreMsConstants
    {
        public const string MutexNamePreMasterSetup = "torneTecPreMastersetup";
        /// <summary>
        /// The master setup, in the pre-installer's own folder.
        /// </summary>
        public const string MasterSetupFileName = "torneTecMasterSetup.exe";
        /// <summary>
        /// The .NET 4.8 offline installer, relative to the pre-installer's folder.
        /// </summary>
        public static readonly string DotNet48InstallerRelativePath = Path.Combine("Redist", "ndp48-x86-x64-allos-enu.exe");
        /// <summary>
        /// Folder under the temp folder that holds the log and the crash log.
        /// </summary>
        public const string LogFolderName = "torneTecMasterSetup";
        public const string LogFileName = "torneTec_PreMastersetup_Run.log";
        public const string RunOnceKey = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";
        public const string RunOnceValueName = "torneTecPreMastersetup";
    }
}
