namespace torneTec.SetupGen.PreMastersetup.Core.Enums
{
    /// <summary>
    /// Who meets a pending restart: an administrator or a plain user.
    /// </summary>
    public enum RestartType
    {
        PendingAdministrator,
        PendingUser
    }
}
