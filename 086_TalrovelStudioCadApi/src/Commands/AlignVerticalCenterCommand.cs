/*
 * Centers the selected objects vertically. It then asks for an optional target point and centers
 * them again relative to that point through the alignment service.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("AlignVerticalCenter", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class AlignVerticalCenterCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.CenterObjectsVertical(SelectedCadOjects);
            var targetPosition = CadDocument.UserActions.StartOnePointSelection("Optionale Zielposition:");
            CadObjectAlignmentService.CenterObjectsVertical(SelectedCadOjects, targetPosition);
        }
    }
}
