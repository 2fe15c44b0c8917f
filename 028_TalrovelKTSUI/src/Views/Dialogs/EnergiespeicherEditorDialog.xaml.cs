/*
 * Editor of the energy store's options (tank product and count, pressure stage, safety and return
 * buffer shares, inflow check, installation space and access): the page reads them from the view
 * model after OK.
 */
using Talrovel.KTS.UI.ViewModels.Controls;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    public partial class EnergiespeicherEditorDialog
    {
        public EnergiespeicherEditorDialog(EnergiespeicherViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
