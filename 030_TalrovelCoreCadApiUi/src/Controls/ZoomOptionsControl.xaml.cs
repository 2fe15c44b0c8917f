/*
 * Keeps the SelectedZoomMode dependency property and a ZoomOptionsViewModel in step in both
 * directions. A change from outside is passed to the view model through SetSelectedZoomMode. A
 * selection made in the view model is written back to the property. The loop stops because WPF
 * calls the changed callback only when the value really differs.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.CadApi.Ui.ViewModels;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class ZoomOptionsControl : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty SelectedZoomModeProperty =
            DependencyProperty.Register(
                nameof(SelectedZoomMode),
                typeof(ZoomMode),
                typeof(ZoomOptionsControl),
                new PropertyMetadata(ZoomMode.ZoomAndCenter, OnSelectedZoomModeChanged));

        public ZoomMode SelectedZoomMode
        {
            get { return (ZoomMode)GetValue(SelectedZoomModeProperty); }
            set { SetValue(SelectedZoomModeProperty, value); }
        }

        private static void OnSelectedZoomModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ZoomOptionsControl)d).OnSelectedZoomModeChanged();
        }

        /// <summary>
        /// Created once in the constructor and never replaced.
        /// </summary>
        public ZoomOptionsViewModel ViewModel { get; }

        public ZoomOptionsControl()
        {
            InitializeComponent();
            // At this point the property still holds its default ZoomAndCenter, since bindings
            // apply later; those later values arrive through OnSelectedZoomModeChanged.
            ViewModel = new ZoomOptionsViewModel(this.SelectedZoomMode);
            OnPropertyChanged(nameof(ViewModel));
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        private void OnSelectedZoomModeChanged()
        {
            ViewModel.SetSelectedZoomMode(SelectedZoomMode);
        }

        /// <summary>
        /// Reacts only to changes of SelectedZoomModeItem, and skips a cleared (null) item so the
        /// mode keeps its last value.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (ViewModel.SelectedZoomModeItem != null && args.PropertyName == nameof(ViewModel.SelectedZoomModeItem))
            {
                this.SelectedZoomMode = ViewModel.SelectedZoomModeItem.ZoomMode;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
