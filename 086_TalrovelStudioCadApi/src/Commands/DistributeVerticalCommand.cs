/*
 * Spreads the selected objects vertically through the alignment service. Unlike the align
 * commands, it asks for no target point.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("DistributeVertical", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class DistributeVerticalCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.DistributeObjectsVertical(SelectedCadOjects);
        }
    }
}
