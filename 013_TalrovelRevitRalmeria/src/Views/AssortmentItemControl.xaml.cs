/*
 * Shows one assortment item and makes its bindings re-read whenever the active assortment changes.
 * On each Loaded event it raises a change notification for all properties. On the first load that
 * finds an enclosing AssortmentsControl, it also subscribes to that control's
 * ActiveAssortmentChooser, so later selection changes trigger the same notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Revit.Ralmeria.Extensions;
using Talrovel.Revit.Ralmeria.ViewModels;

namespace Talrovel.Revit.Ralmeria.Views
{
    public partial class AssortmentItemControl : UserControl, INotifyPropertyChanged
    {
        public AssortmentViewModel ViewModel => (AssortmentViewModel)DataContext;

        public AssortmentItemControl()
        {
            InitializeComponent();
        }

        private void ActiveAssortmentChooserOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty property name tells WPF that every property of this control changed, so all
            // bindings on it are re-evaluated.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Loaded can fire more than once, so this flag keeps the handler from being attached to
        /// the chooser twice.
        /// </summary>
        private bool _inited = false;

        private void AssortmentItemControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            OnPropertyChanged(string.Empty);

            if (!_inited)
            {
                // If no ancestor AssortmentsControl is found, the flag stays false and the lookup
                // is tried again on the next Loaded event.
                var assortmentsControl = this.TryGetVisualParentOfType<AssortmentsControl>();

                if (assortmentsControl != null)
                {
                    assortmentsControl.ActiveAssortmentChooser.SelectionChanged +=
                        ActiveAssortmentChooserOnSelectionChanged;

                    _inited = true;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
