/*
 * Passes the objects resolved from the selection ids, together with the anchor's handle, to the
 * alignment service's AlignVerticalCenter operation. The selection comes from AlignCommand's input
 * step.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// Align Vertical middle
    /// </summary>
    public class AlignVerticalCenterCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignVerticalCenter(
                 cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                 anchor.Handle);
        }
    }
}
