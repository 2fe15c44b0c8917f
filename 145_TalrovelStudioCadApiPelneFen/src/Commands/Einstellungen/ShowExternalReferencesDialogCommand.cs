/*
 * Registers the _xref command, which opens the external reference manager on the view model's
 * document and refreshes the view model. Any vdGeneralException raised while doing so becomes an
 * InvalidUserOperationException telling the user that a block with the same name already exists
 * and to purge the drawing and add the reference again.
 */
using VectorDraw.Professional.Dialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.CadApi.PelneFen.Commands.Einstellungen
{
    [CommandRegistration("_xref", CommandAdapterType = typeof(IsPelneFenActive))]
    public class ShowExternalReferencesDialogCommand : PelneFenCommand
    {
        public override bool GetUserInput()
        {
            try
            {
                frmXrefManager.Show(PelneFenViewModel.Document);
                PelneFenViewModel.Refresh();
            }
            catch (VectorDraw.Professional.Exceptions.vdGeneralException)
            {
                throw new InvalidUserOperationException("Ein Block mit demselben Namen existiert bereits.\nVersuchen Sie die Zeichnung zu bereinigen und fügen Sie anschließend die Referenz erneut hinzu.", false);
            }

            return true;
        }
    }
}
