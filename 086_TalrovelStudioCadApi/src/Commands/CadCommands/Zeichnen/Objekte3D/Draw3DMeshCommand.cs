/*
 * Registered as _mesh, this command hands its non-interactive run to Draw3DMesh on CadCommands and
 * overrides no input step.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Zeichnen.Objekte3D 
{
    [CommandRegistration("_mesh")]
    public class Draw3DMeshCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadDocument.CadCommands.Draw3DMesh();
        }
    }
}
