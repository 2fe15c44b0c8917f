/*
 * Registered as _2TanCircle, this command hands its non-interactive run to Draw2TanCircle on
 * CadCommands and overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_2TanCircle")]
    public class Draw2TanCircleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.Draw2TanCircle();
        }
    }
}
