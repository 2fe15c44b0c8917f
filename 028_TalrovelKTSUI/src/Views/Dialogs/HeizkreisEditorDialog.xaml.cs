/*
 * Editor of the primary circuit between heat generator and stations (pipe system, summed pipe
 * length, bends, three-way valve): the page reads them from the heat-generation view model after OK.
 */
using Talrovel.KTS.UI.ViewModels.Controls;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    public partial class HeizkreisEditorDialog
    {
        public HeizkreisEditorDialog(WärmeerzeugungViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
