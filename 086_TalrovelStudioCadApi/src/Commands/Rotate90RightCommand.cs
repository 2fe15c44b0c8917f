/*
 * Rotates the selected objects by -90 degrees, the opposite sign of the left command's +90,
 * through the alignment service.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("Rotate90Right", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class Rotate90RightCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.RotateObjects(SelectedCadOjects, Winkel.FromGrad(90*-1));
        }
    }
}
