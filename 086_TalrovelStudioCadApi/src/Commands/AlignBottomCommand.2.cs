/*
 * Calls the alignment service's AlignBottom with the objects that TryGetCadObjects resolves from
 * the selection ids and with the anchor's handle.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
    /// <summary>
    /// align Bottom
    /// </summary>
    public class AlignBottomCommand : AlignCommand
    {
        public override void ExecuteNonInteractive()
        {
            CadObjectAlignmentService.AlignBottom(
                cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
                anchor.Handle);
        } 
    }
}
