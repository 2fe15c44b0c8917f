/*
 * Registered as _RayLine, this command hands its non-interactive run to DrawRay on CadCommands and
 * overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen 
{
    [CommandRegistration("_RayLine")]
    public class DrawRayCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.DrawRay();
        }
    }
}
