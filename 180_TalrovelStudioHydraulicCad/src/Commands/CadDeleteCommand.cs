/*
 * Runs DeleteObject; the work is done entirely by calling Erase on the command's CAD document.
 */
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;




namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration ("DeleteObject")]
    class CadDeleteCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.Erase();
        }
    }
}
