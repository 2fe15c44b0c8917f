/*
 * Calls the alignment service's Rotate180 with the objects resolved from the selection ids and
 * with the anchor's handle.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Util.Exceptions;
using System.Windows;
using Talrovel.Studio.CadApi;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.CadApi.Commands
{
	/// <summary>
	///   rotate 180 degrees
	/// </summary>
	public class Rotate180Command : AlignCommand
	{
		public override void ExecuteNonInteractive()
		{
			CadObjectAlignmentService.Rotate180(
				cadDocument.CadObjectRepository.TryGetCadObjects(selection.ids),
				anchor.Handle);
        }
    }
}
