namespace torneTec.SetupGen.PreMastersetup.Core.Events
{
    /// <summary>
    /// Called when the restart dialog closes: restart the computer now, and start the setup again
    /// after the restart.
    /// </summary>
    public delegate void RestartMessageHandlerCloseHandler(bool restart, bool resumeSetup);
}
