/*
 * Passes the objects resolved from the selection ids, together with the anchor's handle, to the
 * alignment service's AlignHorizontalCenter operation. The selection comes from AlignCommand's
 * input step.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// Align Horizontal middle
    /// </summary>
    public class AlignHorizontalCenterCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignHorizontalCenter(
                cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                anchor.Handle);
        }  
    }
}
