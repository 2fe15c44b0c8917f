/*
 * Hosts the report preview viewer and passes viewer events on to its PrintPreviewDialogViewModel,
 * which serves as the DataContext. The mouse handlers record where the left button went down,
 * swallow every move, and swallow a release at any other point, so the viewer only sees clicks
 * without motion. When the viewer loads, the dialog seeds the view model's zoom and state and
 * triggers a refresh. Printing refreshes first when report options have changed.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Talrovel.Raumbuch.Reporting.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Raumbuch.Reporting.ReportModel;

namespace Talrovel.Raumbuch.Reporting.Views {
    public partial class PrintPreviewDialog : TalrovelWindow, IDisposable
    {
        private Point _referencePoint;

        public PrintPreviewDialog(RaumbuchReportModel raumbuchReportModel, RaumbuchPrintService raumbuchPrintService, string raumbuchReportLayoutFileName, Func<bool> showHeaderAndFooterEditorDialog) {
            // The view model is set before InitializeComponent so that bindings created from the
            // XAML find it right away.
            DataContext = new PrintPreviewDialogViewModel(raumbuchReportModel, raumbuchPrintService, raumbuchReportLayoutFileName, showHeaderAndFooterEditorDialog);

            InitializeComponent();

            CmbtViewer.PreviewMouseLeftButtonDown += CmbtViewer_PreviewMouseLeftButtonDown;
            CmbtViewer.PreviewMouseMove += CmbtViewer_PreviewMouseMove;
            CmbtViewer.PreviewMouseLeftButtonUp += CmbtViewer_PreviewMouseLeftButtonUp;
            CmbtViewer.FileNameChanged += CmbtViewer_FileNameChanged;
        }

        public PrintPreviewDialogViewModel DialogViewModel {
            get => (PrintPreviewDialogViewModel)DataContext;
            set => DataContext = value;
        }

        public PrintPreviewDialogViewModel ViewModel => (PrintPreviewDialogViewModel)DataContext;

        /// <summary>
        /// Detaches the mouse handlers that the constructor attached.
        /// </summary>
        public void Dispose() {
            CmbtViewer.PreviewMouseLeftButtonDown -= CmbtViewer_PreviewMouseLeftButtonDown;
            CmbtViewer.PreviewMouseMove -= CmbtViewer_PreviewMouseMove;
            CmbtViewer.PreviewMouseLeftButtonUp -= CmbtViewer_PreviewMouseLeftButtonUp;
        }

        /// <summary>
        /// A release passes through only at the exact point of the press; any displacement marks it
        /// handled.
        /// </summary>
        private void CmbtViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            var now = e.GetPosition(CmbtViewer);
            if (_referencePoint != now) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every mouse move is marked handled, so the viewer never reacts to moves.
        /// </summary>
        private void CmbtViewer_PreviewMouseMove(object sender, MouseEventArgs e) {
            e.Handled = true;
        }

        private void CmbtViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            _referencePoint = e.GetPosition(CmbtViewer);
        }

        /// <summary>
        /// Copies the viewer's zoom into the view model and flags the print preset as changed and
        /// the model as initialized. Only then does it ask for a refresh.
        /// </summary>
        private async void CmbtViewerLoaded(object sender, EventArgs e) {
            DialogViewModel.ZoomFaktor = CmbtViewer.Zoom;
            DialogViewModel.PrintPresetHasChanged = true;
            DialogViewModel.IsInitialized = true;

            await DialogViewModel.RefreshIfUpdateIsRequiredAsync();
        }

        /// <summary>
        /// Keeps the view model's page count in step whenever the viewer switches to a new file.
        /// </summary>
        private void CmbtViewer_FileNameChanged(object sender, RoutedEventArgs e) {
            DialogViewModel.PageCount = CmbtViewer.PageCount;
        }

        private void OnFitToHeightButtonClick(object sender, RoutedEventArgs e) {
            CmbtViewer.FitToHeight();
        }

        private void OnFitToWidthButtonClick(object sender, RoutedEventArgs e) {
            CmbtViewer.FitToWidth();
        }

        /// <summary>
        /// Refreshing first makes the printout match the current options; the print dialog opens
        /// only while the preview is visible.
        /// </summary>
        private async void OnPrintButtonClick(object sender, RoutedEventArgs e) {
            if (DialogViewModel.ReportOptionsHaveChanged) {
                await DialogViewModel.RefreshPreviewAsync(true);
            }

            try {
                if (DialogViewModel.PreviewVisibility == Visibility.Visible) {
                    CmbtViewer.ShowPrintDialog();
                }
            }
            catch (Exception) {
                //Abbruch durch den Benutzer
                //Keine Notwendigkeit eine Fehlermeldung zum Bediener zu senden
            }
        }

        private void OnClosePrintPreviewButtonClick(object sender, RoutedEventArgs e) {
            e.Handled = true;
            var window = Window.GetWindow(this);
            window.Close();
        }
    }
}
