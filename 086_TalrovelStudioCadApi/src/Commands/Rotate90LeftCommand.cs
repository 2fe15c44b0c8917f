/*
 * Rotates the selected objects by +90 degrees through the alignment service. The right-hand
 * command passes -90, so here a positive angle means a left turn.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("Rotate90Left", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class Rotate90LeftCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.RotateObjects(SelectedCadOjects, Winkel.FromGrad(90));
        }
    }
}
