/*
 * Editor of the intermediate-result page's drinking-water heater options (product, design, unit
 * counts, pressure loss, BACnet, installation space): the page reads them from the view model
 * after OK.
 */
using Talrovel.KTS.UI.ViewModels.Controls;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    public partial class TrinkwasserErwärmerEditorDialog
    {
        public TrinkwasserErwärmerEditorDialog(TrinkwasserErwärmerViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
