using torneTec.SetupGen.PreMastersetup.Core.Enums;

namespace torneTec.SetupGen.PreMastersetup.Core.Events
{
    /// <summary>
    /// Asks about a pending restart. True means the computer is being restarted; retry asks to
    /// start the setup again after the restart.
    /// </summary>
    public delegate bool AskRestartHandler(RestartType restartType, out bool retrySetupAfterRestart);
}
