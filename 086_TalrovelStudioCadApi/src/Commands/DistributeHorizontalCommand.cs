/*
 * Spreads the selected objects horizontally through the alignment service. Unlike the align
 * commands, it asks for no target point.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands.Adapter;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("DistributeHorizontal", CommandAdapterType = typeof(IsInternalCadActive))]
    internal class DistributeHorizontalCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.DistributeObjectsHorizontal(SelectedCadOjects);
        }
    }
}
