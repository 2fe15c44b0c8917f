/*
 * Drives a report print preview. A refresh first recomputes the report model, then has the print
 * service save the report with the layout file, and publishes the saved file's name for binding.
 * PreviewVisibility also marks the preview as stale: changes hide it, and a hidden preview or a
 * changed print preset is what makes the next refresh run. Section check boxes and the building
 * filter write straight into the report model's options and then request a refresh. Refreshes do
 * nothing until IsInitialized is set, and a refresh requested while one is running becomes one
 * more pass of that refresh.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Talrovel.Raumbuch.Reporting.ReportModel;
using Talrovel.Printing.Contracts;
using Telerik.Windows.Controls;

namespace Talrovel.Raumbuch.Reporting.ViewModels
{
    public class PrintPreviewDialogViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Amount added or removed per zoom click; ZoomOut also uses it as the bound it keeps the
        /// factor above.
        /// </summary>
        private const double ZoomFactorStep = 0.1;
        private readonly RaumbuchPrintService _printService;
        private readonly string _reportLayoutFileName;
        private readonly Func<bool> _showHeaderAndFooterEditorDialog;
        private int _currentPage;
        private string _savedPreviewFileName;
        private double _zoomFaktor;
        private Visibility _previewVisibility;
        /// <summary>
        /// Set by every refresh request; the running refresh loop checks it after each pass, so a
        /// request made during an await causes one more pass instead of a parallel one.
        /// </summary>
        private bool _recomputeRequested;
        /// <summary>
        /// Count of callers inside the refresh loop body; changed only with Interlocked so that at
        /// most one pass runs at a time.
        /// </summary>
        private int _numberOfActiveClients;
        private string _gebäudeFilter;

        internal PrintPreviewDialogViewModel(RaumbuchReportModel raumbuchRaumbuchReportModel, RaumbuchPrintService printService, string reportLayoutFileName, Func<bool> showHeaderAndFooterEditorDialog)
        {
            _printService = printService;
            _reportLayoutFileName = reportLayoutFileName;
            _showHeaderAndFooterEditorDialog = showHeaderAndFooterEditorDialog;
            RaumbuchReportModel = raumbuchRaumbuchReportModel;
            Init();
        }

        private void Init()
        {
            GotoNextPageCommand = new DelegateCommand(GotoNextPage);
            GotoFirstPageCommand = new DelegateCommand(GotoFirstPage);
            GotoPreviousPageCommand = new DelegateCommand(GotoPreviousPage);
            GotoLastPageCommand = new DelegateCommand(GotoLastPage);
            EditProjektDeckblattCommand = new DelegateCommand(EditProjektDeckblatt);
            EditConfigurationCommand = new DelegateCommand(EditConfiguration);
            ShowExportDialogCommand = new DelegateCommand(ShowExportDialog);
            ZoomInCommand = new DelegateCommand(ZoomIn);
            ZoomOutCommand = new DelegateCommand(ZoomOut);
            RefreshPreviewCommand = new DelegateCommand(RefreshPreviewCommandHandler);
            // Runs the refresh check once at construction; while IsInitialized is false this
            // returns without refreshing.
            RefreshPreviewCommandHandler(null);
        }

        /// <summary>
        /// async void so it fits the DelegateCommand signature; callers cannot await it.
        /// </summary>
        private async void RefreshPreviewCommandHandler(object obj)
        {
            await RefreshIfUpdateIsRequiredAsync();
        }

        /// <summary>
        /// Refreshes only when the preview is stale (hidden) or the print preset changed, and then
        /// shows the preview again. E.g. after HidePreview, PreviewVisibility is Hidden, so the
        /// refresh runs and ends with Visible.
        /// </summary>
        internal async Task RefreshIfUpdateIsRequiredAsync()
        {
            if ((PreviewVisibility == Visibility.Hidden) || PrintPresetHasChanged)
            {
                await RefreshPreviewAsync(true);
            }
        }

        internal bool IsInitialized { get; set; }

        internal async Task RefreshPreviewAsync(bool showPreviewWhenFinished = false)
        {
            if (!IsInitialized) { return; }
            // Recorded before trying to enter, so a caller that is turned away at the counter
            // still makes the running pass loop once more.
            _recomputeRequested = true;
            do
            {
                // Only a caller that sees a count of 1 runs the pass. E.g. a second call while a
                // pass is awaiting sees 2, undoes its increment and returns, and the first caller
                // loops again because _recomputeRequested is now true.
                if (Interlocked.Increment(ref _numberOfActiveClients) > 1)
                {
                    Interlocked.Decrement(ref _numberOfActiveClients);
                    return;
                }
                try
                {
                    // Cleared before the pass starts, so requests that arrive during the awaits
                    // below are not lost.
                    _recomputeRequested = false;
                    await RefreshNonRecursivelyAsync();
                }
                finally
                {
                    // Decremented in finally so that a failing refresh does not leave the counter
                    // at 1 and turn away every later refresh.
                    Interlocked.Decrement(ref _numberOfActiveClients);
                }
            }
            while (_recomputeRequested);
            // Reached only by the caller that ran the passes; turned-away callers return earlier
            // without clearing the flags or showing the preview.
            ReportOptionsHaveChanged = false;
            PrintPresetHasChanged = false;
            if (showPreviewWhenFinished)
            {
                PreviewVisibility = Visibility.Visible;
            }
        }

        private async Task RefreshNonRecursivelyAsync()
        {
            // The model is recomputed before it is saved, so the saved file reflects the current
            // options.
            await RaumbuchReportModel.RefreshAsync();
            // Assigning raises PropertyChanged only when the returned file name differs from the
            // current one.
            SavedPreviewFileName = await _printService.SaveReportAsync(RaumbuchReportModel, _reportLayoutFileName);
        }

        private void HidePreview()
        {
            PreviewVisibility = Visibility.Hidden;
        }

        public Visibility PreviewVisibility
        {
            get { return _previewVisibility; }
            set
            {
                _previewVisibility = value;
                OnPropertyChanged();
            }
        }

        public int AnzahlExemplare { get; set; }

        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                // Unchanged values are ignored so bindings are not notified without cause.
                if (value == _currentPage) { return; }
                _currentPage = value;
                OnPropertyChanged();
            }
        }

        public bool ReportOptionsHaveChanged { get; set; }

        public bool PrintPresetHasChanged { get; set; }

        public DelegateCommand GotoFirstPageCommand { get; set; }

        public DelegateCommand GotoLastPageCommand { get; set; }

        public DelegateCommand GotoNextPageCommand { get; set; }
        public DelegateCommand GotoPreviousPageCommand { get; set; }
        public DelegateCommand RefreshPreviewCommand { get; set; }
        public int PageCount { get; set; }
        public RaumbuchReportModel RaumbuchReportModel { get; set; }

        public string SavedPreviewFileName
        {
            get { return _savedPreviewFileName; }
            set
            {
                if (value == _savedPreviewFileName) { return; }
                _savedPreviewFileName = value;
                OnPropertyChanged();
            }
        }

        public Action<Talrovel.Printing.Contracts.ReportModel> ShowExportDialogAction { get; set; }

        public EditProjectDataHandler EditProjectDataHandler { get; set; }
        public EditApplicationDataHandler EditApplicationDataHandler { get; set; }
        public ICommand ShowExportDialogCommand { get; set; }

        public ICommand EditConfigurationCommand { get; set; }

        public ICommand EditProjektDeckblattCommand { get; set; }

        public double ZoomFaktor
        {
            get { return _zoomFaktor; }
            set
            {
                if (value.Equals(_zoomFaktor)) { return; }
                _zoomFaktor = value;
                OnPropertyChanged();
            }
        }

        public ICommand ZoomInCommand { get; set; }

        public ICommand ZoomOutCommand { get; set; }

        /// <summary>
        /// Hiding the preview marks it stale, so the refresh requested right after does run.
        /// </summary>
        private void CheckChanged()
        {
            PreviewVisibility = Visibility.Hidden;
            RefreshPreviewCommandHandler(null);
        }

        private void GotoFirstPage(object obj)
        {
            // Pages are numbered from 1; with PageCount 0 the current page becomes 0, meaning no
            // page.
            CurrentPage = PageCount > 0 ? 1 : 0;
        }

        private void GotoLastPage(object obj)
        {
            // With PageCount 0 this also yields 0.
            CurrentPage = PageCount;
        }

        private void GotoNextPage(object obj)
        {
            // Stops at the last page: with PageCount 5 and CurrentPage 5 nothing changes.
            if (CurrentPage < PageCount)
                CurrentPage++;
        }

        private void GotoPreviousPage(object obj)
        {
            // Stops at page 1, so this command never moves below the first page.
            if (CurrentPage > 1)
                CurrentPage--;
        }

        private async void ShowExportDialog(object obj)
        {
            try
            {
                // Brings the preview up to date first, so the export uses the current model.
                await RefreshIfUpdateIsRequiredAsync();
                // If the refresh did not run and the preview is still hidden, for example while
                // IsInitialized is false, nothing is exported.
                if ( PreviewVisibility != Visibility.Visible) { return; }
                // Copied to a local so that the null check and the call use the same delegate.
                var showExportDialogAction = ShowExportDialogAction;
                if (showExportDialogAction != null)
                {
                    showExportDialogAction(RaumbuchReportModel);
                }
            }
            catch (Exception exception)
            {
                // Matches the List & Label error text for a file that cannot be created, and tells
                // the user the target may be open in another program; all other errors show their
                // own message.
                if (exception.Message == "LL_ERR_STG_CANNOTCREATEFILE")
                {
                    MessageBox.Show("Fehler beim Exportieren. Bitte überprüfen Sie, ob die Datei evtl. bereits in einem anderen Programm geöffnet ist.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    MessageBox.Show(exception.Message, "Fehler beim Exportieren", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void ZoomIn(object obj)
        {
            // E.g. 1.0 becomes 1.1; there is no upper limit.
            ZoomFaktor += ZoomFactorStep;
        }

        private void ZoomOut(object obj)
        {
            // Steps down only while the factor is above the step, so a positive factor stays above
            // zero. E.g. 0.15 becomes 0.05 and then stays there.
            if (ZoomFaktor > ZoomFactorStep)
                ZoomFaktor -= ZoomFactorStep;
        }

        private void ReportOptionenViewModel_ReportSettingsChanged(object sender, EventArgs e)
        {
            OnReportSettingsChanged();
        }

        /// <summary>
        /// A settings change marks the preview stale by hiding it. When a preset change is already
        /// pending, the preview is left as it is, because that pending change already forces the
        /// next refresh.
        /// </summary>
        private void OnReportSettingsChanged()
        {
            ReportOptionsHaveChanged = true;
            if (!PrintPresetHasChanged) { HidePreview(); }
        }

        private async void ReportOptionenViewModel_PrintPresetChanged(object sender, EventArgs e)
        {
            await OnPrintPresetChanged();
        }

        private void OnModelOptionenPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            HidePreview();
        }

        /// <summary>
        /// The flag makes RefreshIfUpdateIsRequiredAsync refresh even when the preview is visible,
        /// and the refresh clears it again. Always returns true.
        /// </summary>
        private async Task<bool> OnPrintPresetChanged()
        {
            PrintPresetHasChanged = true;
            await RefreshIfUpdateIsRequiredAsync();
            return true;
        }

        /// <summary>
        /// Writes the field and notifies only when the value differs; the result tells whether it
        /// changed.
        /// </summary>
        private bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, newValue))
            {
                return false;
            }
            field = newValue;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copied to a local so that a handler removed between the check and the call cannot
            // cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Nullable so a bound check box can show an indeterminate state; starts checked.
        /// </summary>
        private bool? _istErfassungsbogenChecked = true;

        public bool? IstErfassungsbogenChecked
        {
            get { return _istErfassungsbogenChecked; }
            set
            {
                SetProperty(ref _istErfassungsbogenChecked, value);
                // Single throws unless exactly one option variable has this Id, so the report
                // options must define it exactly once.
                var istErfassungsbogenChecked = RaumbuchReportModel.Optionen.Variables.Where(v => v.Id == "Erfassungsbogen").Select(v => v).Single();
                // A null (indeterminate) value leaves the model variable as it was; only true or
                // false is written through.
                if (value != null) istErfassungsbogenChecked.IsChecked = (bool)value;
                // The option is written on every set, even when SetProperty found no change, and a
                // refresh is always requested.
                OnPrintPresetChanged();
            }
        }
     
        private bool? _istRaumtypenChecked = true;

        public bool? IstRaumtypenChecked
        {
            get { return _istRaumtypenChecked; }
            set
            {
                SetProperty(ref _istRaumtypenChecked, value);
                // Same lookup as above; the variable with Id Raumtypen must exist exactly once.
                var istRaumtypenChecked = RaumbuchReportModel.Optionen.Variables.Where(v => v.Id == "Raumtypen").Select(v => v).Single();
                if (value != null) istRaumtypenChecked.IsChecked = (bool)value;
                OnPrintPresetChanged();
            }
        }

        private bool? _istRaumübersichtChecked = true;

        public bool? IstRaumübersichtChecked
        {
            get { return _istRaumübersichtChecked; }
            set
            {
                SetProperty(ref _istRaumübersichtChecked, value);
                var istRaumübersichtChecked = RaumbuchReportModel.Optionen.Variables.Where(v => v.Id == "Raumübersicht").Select(v => v).Single();
                if (value != null) istRaumübersichtChecked.IsChecked = (bool)value;
                OnPrintPresetChanged();
            }
        }

        private bool? _istRaumbuchChecked = true;

        public bool? IstRaumbuchChecked
        {
            get { return _istRaumbuchChecked; }
            set
            {
                SetProperty(ref _istRaumbuchChecked, value);
                var istRaumbuchChecked = RaumbuchReportModel.Optionen.Variables.Where(v => v.Id == "Raumbuch").Select(v => v).Single();
                if (value != null) istRaumbuchChecked.IsChecked = (bool)value;
                OnPrintPresetChanged();
            }
        }

        public string GebäudeFilter
        {
            get { return _gebäudeFilter; }
            set
            {
                SetProperty(ref _gebäudeFilter, value);
                // The cast throws InvalidCastException unless the model's options are
                // RaumbuchReportOptions.
                var raumbuchFilter = (RaumbuchReportOptions)RaumbuchReportModel.Optionen;
                raumbuchFilter.GebäudeFilter = value;
                OnPrintPresetChanged();
            }
        }

        #region Commandos für Projekt- bzw. Applikationsdaten

        private void EditProjektDeckblatt(object obj)
        {
        }

        #endregion

        private void EditConfiguration(object obj)
        {
            // The dialog callback reports whether the print preset changed; only then is a refresh
            // requested.
            var printPresetChanged= _showHeaderAndFooterEditorDialog();
            if (printPresetChanged)
            {
                OnPrintPresetChanged();
            }
        }
    }
}
