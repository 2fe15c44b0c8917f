/*
 * Registers the _pan command, which starts the pan action on the view model's document and reports
 * the input step as successful.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands
{
    [CommandRegistration("_pan", CommandAdapterType = typeof(IsPelneFenActive))]
    public class PanCommand : PelneFenCommand
    {
        public override bool GetUserInput()
        {
            PelneFenViewModel.Document.CommandAction.Pan();
            return true;
        }
    }
}
