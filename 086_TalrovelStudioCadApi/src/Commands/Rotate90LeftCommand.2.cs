/*
 * Calls the alignment service's Rotate90Left with the objects resolved from the selection ids and
 * the anchor's handle. The selection comes from AlignCommand when not preselected.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// rotate 90 degrees left
    /// </summary>
    public class Rotate90LeftCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.Rotate90Left(
                 cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                 anchor.Handle);
        }
    }
}
