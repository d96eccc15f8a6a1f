namespace torneTec.SetupGen.PreMastersetup.Core.CmdLine
{
    /// <summary>
    /// Which switches were given, and whether the pre-installer's folder is still there after a
    /// restart.
    /// </summary>
    public class PreBsCmdLineStates
    {
        public bool Help { get; internal set; }
        public bool NoGui { get; internal set; }
        public bool Install { get; internal set; }
        public bool Modify { get; internal set; }
        public bool Repair { get; internal set; }
        public bool UnInstall { get; internal set; }
        /// <summary>
        /// False when the pre-installer runs from the temp folder, where a download unpacks and is
        /// gone after the restart.
        /// </summary>
        public bool SourcePathSupportsRestart { get; internal set; }
    }
}
