/*
 * Overrides only GetUserInput, which calls Scale on the document's CadCommands and returns true;
 * no non-interactive step is overridden.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern
{
    [CommandRegistration("_Scale")]
    public class ScaleCommand : CadApiCommand
    {
        public override bool GetUserInput()
        {
            CadDocument.CadCommands.Scale();
            return true;
        }
    }
}
