/*
 * Hands the objects resolved from the selection ids and the anchor's handle to the alignment
 * service's DistributeHorizontal. Without a preselection, AlignCommand first prompts for a
 * crossing box.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// Gleichmäßiger horizontaler Abstand
    /// </summary>
    public class DistributeHorizontalCommand : AlignCommand
    {      
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.DistributeHorizontal(
                 cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                 anchor.Handle);
        }  
    }
}
