/*
 * Rotates the selected objects by 180 degrees through the alignment service. The angle is given in
 * degrees and wrapped as a Winkel.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("Rotate180", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class Rotate180Command : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.RotateObjects(SelectedCadOjects, Winkel.FromGrad(180));
        }
    }
}
