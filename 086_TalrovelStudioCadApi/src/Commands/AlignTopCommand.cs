/*
 * Aligns the selected objects on their top edge. It then asks for an optional target point and
 * runs the top alignment again using that point.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("AlignTop", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class AlignTopCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignObjectsTop(SelectedCadOjects);
            var targetPosition = CadDocument.UserActions.StartOnePointSelection("Optionale Zielposition:");
            CadObjectAlignmentService.AlignObjectsTop(SelectedCadOjects, targetPosition);
        }
    }
}
