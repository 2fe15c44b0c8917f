/*
 * Calls the alignment service's AlignRight with the objects found for the selection handles and
 * the anchor's handle as reference.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// align right
    /// </summary>
    public class AlignRightCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignRight(
                cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                anchor.Handle);
        }
    }
}
