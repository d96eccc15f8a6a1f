namespace torneTec.SetupGen.PreMastersetup.Core.CmdLine
{
    /// <summary>
    /// The switches the pre-installer knows. Every other argument is only handed on to the master
    /// setup.
    /// </summary>
    public static class CmdLineArgs
    {
        public const string HelpParam = "/help";
        public const string NoGuiParam = "/nogui";
        public const string InstallParam = "/install";
        public const string ModifyParam = "/modify";
        public const string RepairParam = "/repair";
        public const string UnInstallParam = "/uninstall";
    }
}
