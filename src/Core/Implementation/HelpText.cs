/*
 * Builds the help title and header from resource strings and the exe's file version: the header's
 * first line names the product and its version, the second shows usage with the exe's own file
 * name.
 */
using System;
using System.IO;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;
using torneTec.SetupGen.PreMastersetup.Properties;

namespace torneTec.SetupGen.PreMastersetup.Core.Implementation
{
    /// <summary>
    /// Title and header of the help text; the list of switches is the resource
    /// HelpStringCommands_Gui_Variant.
    /// </summary>
    public class HelpText : IHelpText
    {
        private readonly IPreMsLogger logger;

        public HelpText(IPreMsLogger logger)
        {
            this.logger = logger;
        }

        public string GetHelpTitle()
        {
            return Resources.torneTec_Setup + " Commands";
        }

        public string GetHelpHeaderText()
        {
            // The version comes from a fresh GeneralLogInfos, so the header shows the file version
            // stamped on this exe.
            string version = new GeneralLogInfos().ProgramFileVersion();
            logger.Debug("Help text for version " + version);
            return Resources.Tornetec + " " + Resources.Name_PreMastersetup + " version " + version + Environment.NewLine
                   + "Usage: " + Path.GetFileName(typeof(HelpText).Assembly.Location) + " [switch] [arguments for the master setup]"
                   + Environment.NewLine;
        }
    }
}
