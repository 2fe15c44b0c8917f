/*
 * Calls the alignment service's AlignLeft with the objects found for the selection handles and the
 * anchor's handle as reference.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// align left
    /// </summary>
    public class AlignLeftCommand : AlignCommand
    {     
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignLeft(
                 cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                 anchor.Handle);
        }
    }
}
