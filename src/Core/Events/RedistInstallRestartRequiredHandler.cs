namespace torneTec.SetupGen.PreMastersetup.Core.Events
{
    /// <summary>
    /// Called when the redistributable was installed and the computer must restart. True means the
    /// computer is being restarted; retry asks to start the setup again after the restart.
    /// </summary>
    public delegate bool RedistInstallRestartRequiredHandler(out bool retry);
}
