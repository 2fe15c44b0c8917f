/*
 * Resolves the manufacturer id from selections stored in a filter file under the given folder. A
 * view model's callback writes each choice into a local copy of the id. A single selection is
 * adopted without a dialog; otherwise a confirmed dialog writes the copy back.
 */
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Core.Manufacturer.Ui.ViewModels;
using System.IO;
using System.Linq;

namespace Talrovel.Core.Manufacturer.Ui.Dialogs;

/// <summary>
/// Talrovel hersteller auswahl editor, which implements the inherited interface <see cref="System.Windows.Markup.IComponentConnector" />.
/// </summary>
public partial class HerstellerAuswahlEditor : TalrovelDialog
{
    /// <summary>
    /// Initializes a new <see cref="HerstellerAuswahlEditor" /> instance.
    /// </summary>
    public HerstellerAuswahlEditor() =>
        InitializeComponent();

    /// <summary>
    /// Lets the user select a manufacturer and returns whether the current manufacturer id was changed.
    /// </summary>
    public static bool Execute(string herstellerCollectionPath, string manufacturerImagePath, ref string currentManufacturerId)
    {
        HerstellerAuswahlDatenCollection manufacturerSelections = new(Path.Combine(herstellerCollectionPath, "HerstellerAuswahl.herstellerfilter_x"));
        // A ref parameter cannot be captured by the lambda below, so the callback writes to this
        // local copy instead.
        string internalManufacturerId = currentManufacturerId;

        HerstellerAuswahlEditorViewModel viewModel = new(manufacturerSelections, manufacturerImagePath, (HerstellerAuswahlDaten manufacturer) => internalManufacturerId = manufacturer.HerstellerId);
        // Preselects the entry matching the current id; no match leaves null, and more than one
        // match makes SingleOrDefault throw.
        viewModel.SelectedHersteller = viewModel.AvailableHersteller.SingleOrDefault(h => h.HerstellerAuswahlDaten.HerstellerId == internalManufacturerId);

        // If only one manufacturer is available, we should update the manufacturers - but only in case the our current manufacturer id differs.
        if (viewModel.AvailableHersteller.Count() == 1)
        {
            if (currentManufacturerId != viewModel.AvailableHersteller.First().HerstellerAuswahlDaten.HerstellerId)
            {
                currentManufacturerId = viewModel.AvailableHersteller.First().HerstellerAuswahlDaten.HerstellerId;
                return true;
            }

            return false;
        }

        HerstellerAuswahlEditor herstellerAuswahlEditor = new()
        {
            DataContext = viewModel
        };
        // OK and cancel end the dialog by handing the view model's result to the window.
        viewModel.CloseAction = () => herstellerAuswahlEditor.DialogResult = viewModel.DialogResult;

        // Only an explicit true from the nullable ShowDialog result adopts the copied id and
        // returns true, even if the id is unchanged; false or null leaves the caller's id as is.
        if (herstellerAuswahlEditor.ShowDialog() == true)
        {
            currentManufacturerId = internalManufacturerId;
            return true;
        }

        return false;
    }
}
