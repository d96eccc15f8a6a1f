/*
 * Builds the help title and text once, at construction, from a HelpText provider and the GUI
 * command list resource. ShowHelp then shows them in a modal HelpDialog that blocks until the user
 * closes it.
 */
using System;
using torneTec.SetupGen.PreMastersetup.Core.CmdLine;
using torneTec.SetupGen.PreMastersetup.Core.Implementation;
using torneTec.SetupGen.PreMastersetup.Dialogs;
using torneTec.SetupGen.PreMastersetup.Core.Interfaces;


namespace torneTec.SetupGen.PreMastersetup.SetupGui.Help
{
    public class PreMsHelp
    {
        //initial help text
        private string helpText { get; set; }
        private string helpTitle { get; set; }
        private readonly IPreMsLogger logger;

        public PreMsHelp(IPreMsLogger logger)
        {
            this.logger = logger;
            IHelpText helpTextProvider = new HelpText(this.logger);
            helpTitle = helpTextProvider.GetHelpTitle();
            // The provider's header and the GUI-specific command list are joined with one line
            // break.
            helpText = helpTextProvider.GetHelpHeaderText() + Environment.NewLine + Properties.Resources.HelpStringCommands_Gui_Variant;
        }

        public void ShowHelp()
        {
            // textBoxHelpText is public, so the object initializer can set its Text. The using
            // block disposes the form after ShowDialog returns, because closing a modally shown
            // form does not dispose it.
            using(var dialog = new HelpDialog()
            {
                Text = helpTitle,
                textBoxHelpText = { Text = helpText }
            })
            {
                dialog.ShowDialog();
            }
        }

    }
}
