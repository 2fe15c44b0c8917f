using System.Windows.Controls;
using Talrovel.Revit.Ralmeria.ViewModels;

namespace Talrovel.Revit.Ralmeria.Views
{
    public partial class LanguageControl : UserControl
    {
        public SettingsEditorDialogViewModel ViewModel { get; }

        public LanguageControl(SettingsEditorDialogViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();
            DataContext = viewModel;
        }

        private void ActiveLanguageChooser_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // To update the radio buttons while setting the active language from the outside the ComboBox serves as proxy
            ActiveLanguageChooser.Items.Refresh();
        }
    }
}
