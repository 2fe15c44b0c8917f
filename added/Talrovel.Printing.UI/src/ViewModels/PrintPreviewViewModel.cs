/*
 * Drives the report preview without building it itself. Each change that affects printing raises
 * RefreshRequested, and the view then regenerates PreviewFileName. Such changes are setting the
 * print service, a project or application data edit that returns true, changed report settings and
 * the refresh command. Call order matters: ReportModel should be set before SetPrintService,
 * because the options editor takes ReportModel.Optionen at that moment and is not updated when
 * ReportModel changes later. Export is handed to ShowExportDialogAction together with the current
 * model.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Printing.Contracts;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Printing.UI.ViewModels
{
    /// <summary>
    /// Die Vorschau eines Reports: seine Optionen, Export und die Bearbeitung von Projekt- und
    /// Anwendungsdaten. Nach jeder Änderung, die den Druck ändert, wird <see cref="RefreshRequested"/>
    /// gemeldet; die Vorschau-Ansicht erstellt dann die Datei <see cref="PreviewFileName"/> neu.
    /// </summary>
    public class PrintPreviewViewModel : INotifyPropertyChanged
    {
        private readonly Func<ReportOptionenEditorViewModel> _optionenViewModelFactory;
        private ReportModel _reportModel;
        private ReportOptionenEditorViewModel _optionenViewModel;
        private string _previewFileName;

        public PrintPreviewViewModel(Func<ReportOptionenEditorViewModel> optionenViewModelFactory, IProgressVisualizer progressVisualizer)
        {
            _optionenViewModelFactory = optionenViewModelFactory;
            ProgressVisualizer = progressVisualizer;
            // With no ShowExportDialogAction set, the command does nothing.
            ExportCommand = new DelegateCommand(() => ShowExportDialogAction?.Invoke(ReportModel));
            // A missing handler, or a result other than true, triggers no refresh.
            EditProjectDataCommand = new DelegateCommand(() => RefreshIf(EditProjectDataHandler?.Invoke() == true));
            // Same rule as for project data: only a true result asks for a new preview.
            EditApplicationDataCommand = new DelegateCommand(() => RefreshIf(EditApplicationDataHandler?.Invoke("Seitenlayout") == true));
            RefreshCommand = new DelegateCommand(() => RefreshIf(true));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Die Vorschau muss neu erstellt werden.</summary>
        public event EventHandler RefreshRequested;

        public IProgressVisualizer ProgressVisualizer { get; }

        public IPrintService PrintService { get; private set; }

        public Action<object> ShowExportDialogAction { get; set; }

        public EditProjectDataHandler EditProjectDataHandler { get; set; }

        public EditApplicationDataHandler EditApplicationDataHandler { get; set; }

        public ICommand ExportCommand { get; }

        public ICommand EditProjectDataCommand { get; }

        public ICommand EditApplicationDataCommand { get; }

        public ICommand RefreshCommand { get; }

        public ReportModel ReportModel
        {
            get => _reportModel;
            set
            {
                _reportModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Der Editor der Report-Optionen; erst mit dem Druck-Service erstellt.</summary>
        public ReportOptionenEditorViewModel OptionenViewModel
        {
            get => _optionenViewModel;
            private set
            {
                _optionenViewModel = value;
                OnPropertyChanged();
            }
        }

        public string PreviewFileName
        {
            get => _previewFileName;
            set
            {
                _previewFileName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Verbindet die Vorschau mit dem Druck-Service, erstellt den Optionen-Editor für die Optionen
        /// des Reports und fordert die erste Vorschau an.
        /// </summary>
        public void SetPrintService(IPrintService printService)
        {
            PrintService = printService;
            // The factory is optional. Without it, or when it returns null, OptionenViewModel
            // stays null.
            var optionenViewModel = _optionenViewModelFactory?.Invoke();
            if (optionenViewModel != null)
            {
                // The editor edits the report's own options object, so ReportModel must already be
                // set. A null ReportModel hands null to the editor.
                optionenViewModel.Model = ReportModel?.Optionen;
                // Every settings change reported by the editor, such as choosing another preset,
                // asks for a new preview.
                optionenViewModel.ReportSettingsChanged += (s, e) => RefreshIf(true);
            }
            OptionenViewModel = optionenViewModel;
            // The first preview is requested here, even when there is no options editor.
            RefreshIf(true);
        }

        /// <summary>
        /// Raises RefreshRequested only when changed is true. The edit commands pass in the result
        /// of their dialog.
        /// </summary>
        private void RefreshIf(bool changed)
        {
            if (changed)
            {
                RefreshRequested?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
