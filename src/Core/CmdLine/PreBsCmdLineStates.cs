namespace torneTec.SetupGen.PreMastersetup.Core.CmdLine
{
    /// <summary>
    /// Whether help was asked for, and whether the pre-installer's folder is still there after a
    /// restart.
    /// </summary>
    public class PreBsCmdLineStates
    {
        public bool Help { get; internal set; }
        /// <summary>
        /// False when the pre-installer runs from the temp folder, where a download unpacks and is
        /// gone after the restart.
        /// </summary>
        public bool SourcePathSupportsRestart { get; internal set; }
    }
}
