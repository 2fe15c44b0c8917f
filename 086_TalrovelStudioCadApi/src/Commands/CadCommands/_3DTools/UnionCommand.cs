/*
 * Command registered as "_union" that calls Union on the current document's CAD commands while
 * gathering user input, then always reports success; the non-interactive step does nothing.
 */
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools
{
    [CommandRegistrationAttribute("_union")]
    public class UnionCommand : CadApiCommand
    {
        #region INetCommand Implementation
        public override void ExecuteNonInteractive()
        {
        }
        public override bool GetUserInput()
        {
            this.CadDocument.CadCommands.Union();
            return true;
        }

        #endregion
    }


}
