using System.Windows.Controls;
using Talrovel.Revit.Ralmeria.ViewModels;

namespace Talrovel.Revit.Ralmeria.Views
{
    public partial class AssortmentsControl : UserControl
    {
        public SettingsEditorDialogViewModel ViewModel { get; }

        public AssortmentsControl(SettingsEditorDialogViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();            
            DataContext = viewModel;
        }

        private void ActiveAssortmentChooser_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // To update the radio buttons while setting the ActiveAssortment from the outside the ComboBox serves as proxy
            ActiveAssortmentChooser.Items.Refresh();
        }
    }
}
