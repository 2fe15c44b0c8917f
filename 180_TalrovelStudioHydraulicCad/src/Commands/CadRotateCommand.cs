/*
 * Runs RotateObject; the work is done entirely by calling Rotate on the command's CAD document.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("RotateObject")]
    class CadRotateCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.Rotate();
        }
    }
}
