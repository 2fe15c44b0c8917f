/*
 * Hands insertion of an external reference entirely to the document's user actions.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("InsertExternalXRef")]
    public class InsertXRefCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.UserActions.InsertXRef();
        }
    }
}
