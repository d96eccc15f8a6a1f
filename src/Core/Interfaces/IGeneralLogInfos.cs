/*
 * Supplies the program's file version as a string for logging.
 */
namespace torneTec.SetupGen.PreMastersetup.Core.Interfaces
{
    public interface IGeneralLogInfos
    {
        string ProgramFileVersion();
    }
}
