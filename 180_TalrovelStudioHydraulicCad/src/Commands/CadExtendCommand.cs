/*
 * Runs ExtendObject; the work is done entirely by calling Extend on the command's CAD document.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("ExtendObject")]
    class CadExtendCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.Extend();
        }
    }
}
