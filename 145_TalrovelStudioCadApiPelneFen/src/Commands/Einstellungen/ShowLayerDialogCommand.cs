/*
 * Registers the _layer command, enabled through the IsPelneFenActive adapter; running it opens the
 * layers dialog on the view model's document and then refreshes the view model.
 */
using Talrovel.Studio.Engine.CommandModel;
using VectorDraw.Professional.Dialogs;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    [CommandRegistration("_layer", CommandAdapterType = typeof(IsPelneFenActive))]
    public class ShowLayerDialogCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            LayersDialog.Show(PelneFenViewModel.Document);
            PelneFenViewModel.Refresh();
            return true;
        }
    }
}
