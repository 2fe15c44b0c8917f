/*
 * Centers the selected objects horizontally. It then asks for an optional target point and centers
 * them again relative to that point, all through the alignment service.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("AlignHorizontalCenter", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class AlignHorizontalCenterCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.CenterObjectsHorizontal(SelectedCadOjects);
            var targetPosition = CadDocument.UserActions.StartOnePointSelection("Optionale Zielposition:");
            CadObjectAlignmentService.CenterObjectsHorizontal(SelectedCadOjects, targetPosition);
        }
    }
}
