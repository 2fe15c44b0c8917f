/*
 * Registered as _3pCircle, this command hands its non-interactive run to Draw3PCircle on
 * CadCommands and overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_3pCircle")]
    public class Draw3PCircleCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.Draw3PCircle();
        }
    }
}
