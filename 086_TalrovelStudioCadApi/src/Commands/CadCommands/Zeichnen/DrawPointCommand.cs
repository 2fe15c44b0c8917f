/*
 * Registered as _point, this command hands its non-interactive run to DrawPoint on CadCommands and
 * overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_point")]
    public class DrawPointCommand : CadApiCommand
    {

        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawPoint();
        }
    }
}
