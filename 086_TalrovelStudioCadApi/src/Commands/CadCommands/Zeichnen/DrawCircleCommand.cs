/*
 * Registered as _circle, this command hands its non-interactive run to DrawCircle on CadCommands
 * and overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_circle")]
    public class DrawCircleCommand : CadApiCommand
    {

        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawCircle();
        }
    }
}
