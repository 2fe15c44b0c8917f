/*
 * Registers the _light command, enabled through the IsPelneFenActive adapter; running it opens the
 * light manager dialog on the view model's document and then refreshes the view model.
 */
using VectorDraw.Professional.Dialogs;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    [CommandRegistration("_light", CommandAdapterType = typeof(IsPelneFenActive))]
    public class ShowLightManagerDialogCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            frmLightManager.Show(PelneFenViewModel.Document);
            PelneFenViewModel.Refresh();
            return true;
        }
    }
}
