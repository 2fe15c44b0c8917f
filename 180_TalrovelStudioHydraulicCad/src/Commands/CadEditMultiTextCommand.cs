/*
 * Runs EditMultiText by passing control to EditMultitext on the UserActions of the command's CAD
 * document.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("EditMultiText")]
    class CadEditMultiTextCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.UserActions.EditMultitext();
        }
    }
}
