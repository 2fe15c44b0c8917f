/*
 * Shows the portal web viewer for assigning a product to one Revit element and hands viewer events
 * to a ProductAssignmentDialogViewModel built from that element. Once the viewer control is
 * loaded, the view model initialises the currently assigned product. Closing runs through
 * CloseDialog, called either by the view model's CloseDialogAction or by the cancel button, and
 * OnClosed then tells the view model the dialog has ended.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Autodesk.Revit.DB;
using Talrovel.Common.BrowserControl.Models;
using Talrovel.Revit.Ralmeria.ViewModels;

namespace Talrovel.Revit.Ralmeria.Views
{
    /// <summary>
    /// Interaction logic for ProductAssignmentDialog.xaml
    /// </summary>
    public partial class ProductAssignmentDialog : Window, INotifyPropertyChanged
    {
        public ProductAssignmentDialogViewModel ViewModel { get; }

        /// <summary>
        /// The Element constructor chains here first, so the named controls exist before it
        /// subscribes to their events.
        /// </summary>
        public ProductAssignmentDialog()
        {
            InitializeComponent();
        }

        public ProductAssignmentDialog(Element element) : this()
        {
            ViewModel = new ProductAssignmentDialogViewModel(element)
            {
                CloseDialogAction = CloseDialog,
            };
            RalmeriaViewerControl.Loaded += RalmeriaViewerControl_Loaded;
            RalmeriaViewerControl.WebMessageReceived += RalmeriaViewerControl_WebMessageReceived;
            RalmeriaViewerControl.NavigationCompleted += RalmeriaViewerControl_NavigationCompleted;
            DataContext = ViewModel;
        }

        /// <summary>
        /// Waiting for Loaded puts the viewer control in the visual tree before the assigned
        /// product is initialised. Because the handler is async void, exceptions from
        /// InitAssignedProductAsync are raised on the UI dispatcher rather than returned.
        /// </summary>
        private async void RalmeriaViewerControl_Loaded(object sender, RoutedEventArgs e)
        {
            await ViewModel.InitAssignedProductAsync();
        }

        private void RalmeriaViewerControl_WebMessageReceived(object sender, WebMessageReceivedEventArgs e)
        {
            ViewModel.OnWebMessageReceivedAsync(e);
        }

        private void RalmeriaViewerControl_NavigationCompleted(object sender, NavigationCompletedEventArgs e)
        {
            ViewModel.OnNavigationCompleted(e);
        }


        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseDialog(false);
        }

        private void CloseDialog(bool result)
        {
            this.DialogResult = result;
            RalmeriaViewerControl.Dispose();
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            ViewModel.OnCloseDialog();
            base.OnClosed(e);
        }

        /// <summary>
        /// Event for PropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes Property change events.
        /// </summary>
        /// <param name="propertyName">The property name - i.e the property where a change has been made.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
