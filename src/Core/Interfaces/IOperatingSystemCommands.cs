/*
 * Restarts the computer; OperatingSystemCommands does it through shutdown.exe.
 */
namespace torneTec.SetupGen.PreMastersetup.Core.Interfaces
{
    public interface IOperatingSystemCommands
    {
        void RestartWindowsComputer();
    }
}
