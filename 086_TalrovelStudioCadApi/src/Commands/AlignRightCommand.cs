/*
 * Aligns the selected objects on their right edge. It then asks for an optional target point and
 * repeats the right alignment with that point.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("AlignRight", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class AlignRightCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignObjectsRight(SelectedCadOjects);
            var targetPosition = CadDocument.UserActions.StartOnePointSelection("Optionale Zielposition:");
            CadObjectAlignmentService.AlignObjectsRight(SelectedCadOjects, targetPosition);
        }
    }
}
