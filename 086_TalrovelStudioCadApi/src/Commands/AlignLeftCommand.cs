/*
 * Aligns the selected objects to the left and requests a redraw, so the result is visible before
 * the user is asked for an optional target point. It then aligns them left again with that point.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("AlignLeft", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class AlignLeftCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignObjectsLeft(SelectedCadOjects);
            CadEditor.RequestRedraw();
            var targetPosition = CadDocument.UserActions.StartOnePointSelection("Optionale Zielposition:");
            CadObjectAlignmentService.AlignObjectsLeft(SelectedCadOjects, targetPosition);
        }
    }
}
