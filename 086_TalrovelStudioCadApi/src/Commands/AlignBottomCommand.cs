/*
 * Aligns the selected objects at their bottom edge. It then asks for an optional target point and
 * runs the bottom alignment again with that point, so the objects can also be moved there.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("AlignBottom", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class AlignBottomCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignObjectsBottom(SelectedCadOjects);
            var targetPosition = CadDocument.UserActions.StartOnePointSelection("Optionale Zielposition:");
            CadObjectAlignmentService.AlignObjectsBottom(SelectedCadOjects, targetPosition);
        }
    }
}
