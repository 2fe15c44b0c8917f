/*
 * Registers the _dimstyle command, enabled through the IsPelneFenActive adapter; running it opens
 * the dimension style dialog on the view model's document and then refreshes the view model so the
 * drawing reflects any edits.
 */
using VectorDraw.Professional.Dialogs;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    [CommandRegistration("_dimstyle", CommandAdapterType = typeof(IsPelneFenActive))]
    public class ShowDimensionStyleDialogCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            frmDimStyle.Show(PelneFenViewModel.Document);
            PelneFenViewModel.Refresh();
            return true;
        }
    }
}
