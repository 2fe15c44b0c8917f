/*
 * Registered as _mtext, this command hands its non-interactive run to DrawMultilineText on
 * CadCommands and overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_mtext")]
    public class DrawMultilineTextCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawMultilineText();
        }
    }
}
