/*
 * Registered as _face, this command hands its non-interactive run to Draw3DFace on CadCommands and
 * overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen.Objekte3D 
{
    [CommandRegistration("_face")]
    public class Draw3DFaceCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.Draw3DFace();
        }
    }
}
