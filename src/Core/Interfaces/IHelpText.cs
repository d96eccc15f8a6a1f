/*
 * Supplies the help text's title and its header as strings.
 */
namespace torneTec.SetupGen.PreMastersetup.Core.Interfaces
{
    public interface IHelpText
    {
        string GetHelpTitle();
        string GetHelpHeaderText();
    }
}
