/*
 * Asks the user to confirm a manufacturer change. Only when the user answers Yes does it open the
 * material configuration selection on the document's Haustechnik toolbar view model. All of the
 * command's work happens inside GetUserInput.
 */
namespace Talrovel.Studio.Heizlast.Commands
{

    using Engine.CommandModel;

    using EntityModel.Commands;

    using Ui.Wpf.Dialogs.MessageBox;

    using ViewModels;

    using ExtensionMethods;

    [CommandRegistration("ChangeManufacturer")]
    class ChangeManufacturerCommand : HaustechnikCommand
    {
        public override bool GetUserInput()
        {
            // Any answer other than Yes, including closing the dialog, returns false before the
            // selection is opened.
            if (MessageBox.Show("Wenn Sie einen Herstellerwechsel durchführen, gehen alle herstellerspezifischen Daten verloren. Die Zeichnung muss anschließend neu erfasst und berechnet werden.\r\n\r\nWollen Sie einen Herstellerwechsel durchführen ?", "Achtung", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.OK) != TalrovelMessageBoxResult.Yes)
            {
                return false;
            }

            CadDocument.GetHaustechnikToolbarViewModel().SelectMaterialConfiguration();

            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }

        
    }
}
