/*
 * Code-behind for the labeling editor dialog, which uses the passed view model as its data context
 * and, after the window has loaded, answers each newly added validation error by offering to reset
 * the feature format to the view model's default.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Beschriftung.UI.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Core.Beschriftung.UI.Properties;

namespace Talrovel.Core.Beschriftung.UI.Views
{
    /// <summary>
    /// Interaktionslogik für BeschriftungsEditorDialog.xaml
    /// </summary>
    public partial class BeschriftungsEditorDialog : TalrovelDialog
    {
        public BeschriftungsEditorViewModel ViewModel { get; private set; }
        /// <summary>
        /// Stays false until Loaded fires, so validation errors raised while the bindings are first
        /// evaluated do not open a prompt.
        /// </summary>
        private bool _initialized;

        public BeschriftungsEditorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent before the data context and the Loaded
        /// handler are set.
        /// </summary>
        public BeschriftungsEditorDialog(BeschriftungsEditorViewModel viewModel) : this()
        {
            ViewModel = viewModel;
            DataContext = viewModel;
            Loaded += BeschriftungsEditorDialog_Loaded;
        }

        private void BeschriftungsEditorDialog_Loaded(object sender, RoutedEventArgs e)
        {
            _initialized = true;
        }

        private void ValidationError(object sender, ValidationErrorEventArgs e)
        {
            if (!_initialized)
                return;
            
            // Removed errors are ignored, and only a Yes answer overwrites MerkmalFormat with the
            // default string shown in the message.
            if (e.Action == ValidationErrorEventAction.Added)
            {
                if (MessageBox.Show(Properties.Resources.BeschriftungsEditorDialog_FormatFehlerhaft + ViewModel.GetDefaultFormatString() + "\n" + Properties.Resources.BeschriftungsEditorDialog_FormatÜbernehmen, Properties.Resources.BeschriftungsEditorDialog_ValidationError_Fehlerhaftes_Format, System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    ViewModel.MerkmalFormat = ViewModel.GetDefaultFormatString();
                }
            }
        }       
    }
}
