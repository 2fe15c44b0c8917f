/*
 * Registered as _image, this command hands its non-interactive run to DrawImage on CadCommands and
 * overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_image")]
    public class DrawImageCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawImage();
        }
    }
}
