/*
 * Hosts the portal web viewer in a modal dialog and forwards its web messages and finished
 * navigations to FamilySelectionDialogViewModel. The view model closes the dialog through
 * CloseDialogAction, which points at CloseDialog, and so does the cancel button. OnClosed then
 * notifies the view model on every close path, including the window's own close button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.BrowserControl.Models;
using Talrovel.Revit.Ralmeria.Properties;
using Talrovel.Revit.Ralmeria.ViewModels;

namespace Talrovel.Revit.Ralmeria.Views
{
    public partial class FamilySelectionDialog : Window
    {
        public FamilySelectionDialogViewModel ViewModel { get; }

        public FamilySelectionDialog()
        {
            InitializeComponent();
            ViewModel = new FamilySelectionDialogViewModel
            {
                CloseDialogAction = CloseDialog
            };
            RalmeriaViewerControl.WebMessageReceived += RalmeriaViewerControl_WebMessageReceived;
            RalmeriaViewerControl.NavigationCompleted += RalmeriaViewerControl_NavigationCompleted;
            DataContext = ViewModel;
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

        /// <summary>
        /// Sets DialogResult before closing so the caller of ShowDialog gets true or false, and
        /// disposes the viewer control before the window goes away.
        /// </summary>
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
    }
}
