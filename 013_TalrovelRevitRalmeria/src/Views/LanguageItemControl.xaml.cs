using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Talrovel.Revit.Ralmeria.Extensions;
using Talrovel.Revit.Ralmeria.ViewModels;
using Talrovel.Revit.Ralmeria.Views;

namespace Talrovel.Revit.Ralmeria.Views
{
    /// <summary>
    /// Interaction logic for LanguageItemControl.xaml
    /// </summary>
    public partial class LanguageItemControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set Init flag after registration of event.
        /// </summary>
        private bool _inited;

        public LanguageViewModel ViewModel => (LanguageViewModel)DataContext;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LanguageItemControl()
        {
            InitializeComponent();
        }

        private void ActiveLanguageChooserOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {            
            OnPropertyChanged(string.Empty);
        }

        private void LanguageItemControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            OnPropertyChanged(string.Empty);
            if (_inited)
                return;
            var item = this.TryGetVisualParentOfType<LanguageControl>();
            if (item != null)
            {
                // Selectionproperty of radiobutton does not work correctly with binding.
                // Therefore the change of the selection in the parent combobox fires
                // the PropertyChanged event of each settings item.
                item.ActiveLanguageChooser.SelectionChanged += ActiveLanguageChooserOnSelectionChanged;
                _inited = true;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
