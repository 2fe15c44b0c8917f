/*
 * Hands the objects resolved from the selection ids and the anchor's handle to the alignment
 * service's DistributeVertical. Without a preselection, AlignCommand first prompts for a crossing
 * box.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// Gleichmäßinger vertikaler Abstand
    /// </summary>
    public class DistributeVerticalCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.DistributeVertical(
                 cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                 anchor.Handle);
        }      
    }
}
