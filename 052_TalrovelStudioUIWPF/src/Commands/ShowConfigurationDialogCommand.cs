/*
 * Opens the configuration editor from GetUserInput with an empty string argument and always
 * returns true; ExecuteNonInteractive is empty, so all the work happens during input.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Core.Printing.Contracts;

namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ShowConfigurationDialogue" )]
    public class ShowConfigurationDialogCommand : StudioCommand
    {
        readonly IConfigurationEditor _configurationEditor;

        public ShowConfigurationDialogCommand( IConfigurationEditor configurationEditor )
        {
            _configurationEditor = configurationEditor;
        }

        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            _configurationEditor.Show( "" );
            return true;
        }
    }
}
