/*
 * Registers the _imageattach command, enabled through the IsPelneFenActive adapter; running it
 * opens the image definitions dialog on the view model's document and then refreshes the view
 * model.
 */
using VectorDraw.Professional.Dialogs;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    [CommandRegistration("_imageattach", CommandAdapterType = typeof(IsPelneFenActive))]
    public class ShowImageDefinitionDialogCommand : PelneFenCommand
    {
        public override void ExecuteNonInteractive()
        { }

        public override bool GetUserInput()
        {
            FrmImageDefs.Show(PelneFenViewModel.Document);
            PelneFenViewModel.Refresh();
            return true;
        }
    }
}
