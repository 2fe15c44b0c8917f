/*
 * Runs StretchObject; the work is done entirely by calling Stretch on the command's CAD document.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("StretchObject")]
    class CadStretchCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.Stretch();
        }
    }
}
