/*
 * Command registered as "_intersection" that calls Intersection on the current document's CAD
 * commands while gathering user input, then always reports success; the non-interactive step does
 * nothing.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools
{
    [CommandRegistrationAttribute("_intersection")]
    public class IntersectionCommand : CadApiCommand
    {
        #region INetCommand Implementation
        public override void ExecuteNonInteractive()
        {
        }
        public override bool GetUserInput()
        {
            this.CadDocument.CadCommands.Intersection();
            return true;
        }

        #endregion
    }
}
