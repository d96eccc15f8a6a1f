namespace torneTec.SetupGen.PreMastersetup.Core.Enums
{
    /// <summary>
    /// Kind of a message: it picks the log level and the message box icon.
    /// </summary>
    public enum ResultType
    {
        Information,
        CustomWarning,
        Error
    }
}
