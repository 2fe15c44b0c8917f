/*
 * Builds a report preview in code: a row of three buttons bound to view model commands, and a
 * viewer bound to the preview file name. When the view model raises RefreshRequested, the control
 * refreshes the report model and has the List & Label print service write a new preview file. It
 * then swaps that file in for the previous one and publishes its name, which the binding shows.
 * Dispose unhooks the event and releases the current file.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using evrilix.Reporting;
using evrilix.Reporting.Wpf;
using Talrovel.Printing.ListAndLabel.Services;
using Talrovel.Printing.UI.ViewModels;

namespace Talrovel.Printing.ListAndLabel.UI.Views.Controls
{
    /// <summary>
    /// Die Vorschau eines Reports: "Exportieren", "Projektdaten", "Seitenlayout" und die Seiten, die
    /// der Druck-Service bei jeder angeforderten Aktualisierung neu erstellt.
    /// </summary>
    public class PrintPreviewControl : UserControl, IDisposable
    {
        /// <summary>
        /// The file the viewer currently shows, kept so it can be disposed once a newer one
        /// replaces it or the control is disposed.
        /// </summary>
        private PreviewFile _previewFile;

        public PrintPreviewControl(PrintPreviewViewModel viewModel)
        {
            ViewModel = viewModel;
            DataContext = viewModel;
            // Subscribed here and removed in Dispose; until Dispose runs, the view model holds a
            // reference to this control.
            viewModel.RefreshRequested += OnRefreshRequested;
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(CreateButton("Exportieren", nameof(PrintPreviewViewModel.ExportCommand)));
            buttons.Children.Add(CreateButton("Projektdaten", nameof(PrintPreviewViewModel.EditProjectDataCommand)));
            buttons.Children.Add(CreateButton("Seitenlayout", nameof(PrintPreviewViewModel.EditApplicationDataCommand)));
            var viewer = new EnhancedViewerControl();
            viewer.SetBinding(EnhancedViewerControl.FileNameProperty, new Binding(nameof(PrintPreviewViewModel.PreviewFileName)));
            var panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Top);
            panel.Children.Add(buttons);
            panel.Children.Add(viewer);
            Content = panel;
        }

        public PrintPreviewViewModel ViewModel { get; }

        private static Button CreateButton(string text, string command)
        {
            var button = new Button { Content = text };
            button.SetBinding(Button.CommandProperty, new Binding(command));
            return button;
        }

        private async void OnRefreshRequested(object sender, EventArgs e)
        {
            // With any other print service type or no report model, a refresh does nothing.
            if (!(ViewModel.PrintService is ListAndLabelPrintService printService) || ViewModel.ReportModel == null)
            {
                return;
            }
            try
            {
                await ViewModel.ReportModel.RefreshAsync();
                var previewFile = await printService.SaveReportFromReportModelAsync(ViewModel.ReportModel, null);
                // The old file is released only after the new one exists, so an aborted layout
                // choice leaves the previous preview in place.
                _previewFile?.Dispose();
                _previewFile = previewFile;
                ViewModel.PreviewFileName = previewFile?.Filename;
            }
            catch (LL_User_Aborted_Exception)
            {
                // Kein Layout gewählt: die Vorschau bleibt leer.
            }
        }

        public void Dispose()
        {
            ViewModel.RefreshRequested -= OnRefreshRequested;
            _previewFile?.Dispose();
        }
    }
}
