/*
 * Registered as _arcText, this command hands its whole non-interactive run to DrawArcText on the
 * document's CadCommands and overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    /// <summary>
    /// Gekrümmter Text
    /// </summary>
    [CommandRegistration("_arcText")]
    public class DrawArcTextCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawArcText();
        }
    }
}
