namespace torneTec.SetupGen.PreMastersetup.Core.Interfaces
{
    /// <summary>
    /// One log target. PreMsLogger hands every line to each of them.
    /// </summary>
    public interface ILogger
    {
        void Log(string level, string message);
    }
}
