/*
 * Shows a Revit task dialog with a title and message taken from the project resources and a single
 * OK button, for any command that has no behavior yet.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Talrovel.Revit.Families.Commands
{
	/// <summary>
	/// Stub for all unimplemented commands
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	public class NotImplementedCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			TaskDialog.Show(
				Properties.Resources.NotImplementedCommand_Execute_Hinweis,
				Properties.Resources.NotImplementedCommand_Execute_Die_von_Ihnen_aufgerufene_Funktion_steht_in_dieser_Version_noch_nicht_zur_Verfügung_,
				TaskDialogCommonButtons.Ok
				);

			// Succeeded is returned although no work was done, so Revit reports no error.
			return Result.Succeeded;
		}
	}
}
