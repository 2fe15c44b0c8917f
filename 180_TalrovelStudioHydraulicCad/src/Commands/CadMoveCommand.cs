/*
 * Runs MoveObject; the work is done entirely by calling Move on the command's CAD document.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("MoveObject")]
    class CadMoveCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.Move();
        }
    }
}
