/*
 * Registered as _circleDiam, this command hands its non-interactive run to DrawCircleDiam on
 * CadCommands and overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen
{
    [CommandRegistration("_circleDiam")]
    public class DrawCircleDiamCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawCircleDiam();
        }
    }
}
