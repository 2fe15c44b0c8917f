/*
 * Holds the state behind the main window and turns menu commands into operations on one
 * calculation document at a time. New, open, save and import all get their document through the
 * calculation connector. Assigning the document to CalculationDocument moves the document event
 * subscriptions to it, drops the remembered trade perspectives and rebuilds the plane list.
 * OnTradeChanged moves the Dpni event subscriptions to the selected trade, whose network, results
 * and messages feed export, highlighting and the forwarded events. Highlights are kept as maps
 * from drawing handle to ARGB colour, and feature requests raised by the document are answered
 * from the licence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using CalHydra.Extensions;
using CalHydra.Persistence;
using CalHydra.Projekt;
using CalHydra.Properties;
using CalHydra.Services;
using CalHydra.Updater;
using Talrovel.Api.CalHydra;
using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.OnlineHelp;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.Calculation.Connector;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Contracts.EventArgs;
using Talrovel.Core.Calculation.Document.ExtensionMethods;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.ProjectAndApplicationData.UI.Services;
using Talrovel.Core.StartPage.Model;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Core.Upw.CadApi.Extensions;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Raumbuch.Infrastructure;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using MsgContr = Talrovel.Messages.Contracts;

namespace CalHydra
{
    /// <summary>
    /// Das ViewModel des <c>Main</c>-Views: <c>MainView</c>
    /// </summary>
    public class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Extension of project files; used in the open and save dialog filters, as the save
        /// dialog's default extension and as the argument of the untitled title text.
        /// </summary>
        private const string DenCalcFileExtension = ".dencalc";

        /// <summary>
        /// Created on first access through the static UpwSymbolDefinitionService property and then
        /// shared by every instance of this class.
        /// </summary>
        private static UpwSymbolDefinitionService _upwSymbolDefinitionService;

        private readonly CalHydraLicense _calHydraLicense;

        /// <summary>
        /// Asked by CanCloseFile before the current document is disposed; returning false stops
        /// new, open and close.
        /// </summary>
        private readonly Func<bool> _canCloseFile;

        /// <summary>
        /// Remembers, per trade item, the perspective that was active when the user left that
        /// trade, so UpdateSelectedPerspective can restore it; cleared whenever a document is
        /// assigned, so entries never outlive their document.
        /// </summary>
        private readonly Dictionary<IDpniTradeItem, DocumentTradeData> _documentTradeData = new Dictionary<IDpniTradeItem, DocumentTradeData>();

        /// <summary>
        /// Passed unchanged to the calculation connector whenever a document is created or opened.
        /// </summary>
        private readonly Action _signalProgressFunc;

        private readonly Update _update;

        /// <summary>
        /// Set only through AvailablePlaneInfos, whose setter also writes the elevated planes back
        /// into the document.
        /// </summary>
        private IReadOnlyCollection<PlaneInfo> _availablePlaneInfos;

        private Talrovel.Core.Calculation.Document.CalculationDocument _calculationDocument;

        private string _filename;

        /// <summary>
        /// Keys are drawing handles and values are ARGB colours, as produced by Convert or
        /// Color.ToArgb.
        /// </summary>
        private IReadOnlyDictionary<string, int> _highlightedComponents;

        private bool _isDocumentModified;

        private bool _isGrayoutAnalysisPerspectiveActive;

        /// <summary>
        /// Changed only in OnPerspectiveChanged; ActivatePerspective just asks PerspectiveActivator
        /// to switch.
        /// </summary>
        private PerspectiveType _selectedPerspective = PerspectiveType.Edit;

        private PlaneInfo _selectedPlaneInfo;

        private int _selectedTabIndex;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MainViewModel"/>-Klasse.
        /// </summary>
        /// <param name="calHydraLicense">Lizenz- und Konfiguartionsinformation.</param>
        /// <param name="signalProgressFunc">Signalisiert den Beginn der Bearbeitung.</param>
        /// <param name="canCloseFile">Ermittelt, ob eine vorhandene offene Datei geschlossen werden kann</param>
        /// <param name="isRunningInAutomationMode">Gibt an, ob der Modus <c>AutomationMode</c> aktiviert wurde.</param>
        public MainViewModel(CalHydraLicense calHydraLicense, Action signalProgressFunc, Func<bool> canCloseFile, bool isRunningInAutomationMode)
        {
            // All fields are assigned before NewProject runs at the end of the constructor,
            // because it calls _canCloseFile and passes the licence and progress callback to the
            // connector.
            IsRunningInAutomationMode = isRunningInAutomationMode;
            _calHydraLicense = calHydraLicense;
            _signalProgressFunc = signalProgressFunc;
            _canCloseFile = canCloseFile;

            _update = new Update();

            LoadCommand = new DelegateCommand(Load);
            SaveCommand = new DelegateCommand(SaveProject);
            SaveAsCommand = new DelegateCommand(SaveProjectAs);
            NewCommand = new DelegateCommand(ActivateNewProject);
            ImportNetworkCommand = new DelegateCommand(ImportNetwork);
            // Export is enabled only while CanExportResult holds: a trade is selected and its
            // project state is at least Initial.
            ExportResultCommand = new DelegateCommand(ExportResult, CanExportResult);
            CheckForUpdatesCommand = new DelegateCommand(CheckForUpdates);
            ShowLicenseManagerCommand = new DelegateCommand(ShowLicenseManager);
            GoToOnlineHelpCommand = new DelegateCommand(GoToOnlineHelp);
            ShowAcceptanceWizardCommand = new DelegateCommand(ShowAcceptanceWizard);

            // Creates the initial empty document; CalculationDocument is still null here, so
            // CanCloseFile disposes nothing and only the close callback is consulted.
            NewProject();
        }

        /// <summary>
        /// Wird aufgerufen, wenn für einen Gewerkfortschritt der Kalkulationszustand geändert wird.
        /// </summary>
        public event CalculationStateChangedHandler CalculationStateChanged;

        /// <summary>
        /// Wird aufgerufen, wenn das Kalkulationsdokument neu ist.
        /// </summary>
        public event EventHandler<ICalculationDocument> DocumentChanged;

        /// <summary>
        /// Wird aufgerufen, wenn der Dateiname geändert wird.
        /// </summary>
        public event EventHandler<string> FilenameChanged;

        /// <summary>
        /// Wird aufgerufen, wenn sich der Zustand geändert hat, ob die Datei geändert wurde.
        /// </summary>
        public event EventHandler IsDocumentModifiedChanged;

        /// <summary>
        /// Wird beim Einfügen oder Entfernen von Meldungen aufgerufen.
        /// </summary>
        public event NotifyCollectionChangedEventHandler MessageCollectionChanged;

        /// <summary>
        /// Wird aufgerufen, wenn sich die Metainformationen zum Projekt ändern.
        /// </summary>
        public event EventHandler ProjectDataChanged;

        /// <summary>
        /// Wird aufgerufen, wenn eine Eigenschaft geändert wird.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Gets an upw symbol definition service for create symbol.</summary>
        public static UpwSymbolDefinitionService UpwSymbolDefinitionService
        {
            get
            {
                // The first access creates the service over the default component repository;
                // every later access returns that same instance.
                if (_upwSymbolDefinitionService == null)
                {
                    _upwSymbolDefinitionService = new UpwSymbolDefinitionService(Talrovel.Core.BauteilLibrary.Repositories.ComponentRepository.DefaultInstance);
                }

                return _upwSymbolDefinitionService;
            }
        }

        /// <summary>
        /// Ruft die verfügbaren Grundrissebenen ab.
        /// </summary>
        public IReadOnlyCollection<PlaneInfo> AvailablePlaneInfos
        {
            get => _availablePlaneInfos;
            set
            {
                // The caller must pass a non-null collection, and a document must already be
                // assigned, because both are dereferenced here.
                _availablePlaneInfos = value;
                // Only planes with an elevation are written to the document, each as a persistence
                // plane of name and elevation; for example, infos P1 at 0.0 and P2 without
                // elevation give the document only P1, while this list keeps both.
                _calculationDocument.Planes = _availablePlaneInfos.Where(p => p.Elevation.HasValue).Select(p => new Talrovel.Core.Calculation.Document.Persistence.Plane(p.Name, p.Elevation.Value));

                OnPropertyChanged("AvailablePlaneInfos");

                // Selects the first plane; for an empty list FirstOrDefault yields null, which the
                // SelectedPlaneInfo setter ignores, so the previous selection stays.
                SelectedPlaneInfo = _availablePlaneInfos.FirstOrDefault();
            }
        }

        /// <summary>
        /// Ruft das Kalkulationsdokument ab oder legt das Kalkulationsdokument fest.
        /// </summary>
        public Talrovel.Core.Calculation.Document.CalculationDocument CalculationDocument
        {
            get => _calculationDocument;
            set
            {
                // Remembered perspectives belong to the outgoing document and are dropped before
                // the switch.
                _documentTradeData.Clear();

                // Skipped on the first assignment, when no document exists yet; otherwise the
                // handlers come off the old document so it no longer drives this view model.
                if (_calculationDocument != null)
                {
                    _calculationDocument.StartingAsyncOperation -= StartingAsyncOperation;
                    _calculationDocument.FinishedAsyncOperation -= FinishedAsyncOperation;
                    _calculationDocument.DocumentModified -= DocumentModified;
                    _calculationDocument.FeatureAllowedRequest -= _calculationDocument_FeatureAllowedRequest;
                    _calculationDocument.CreateSymbolDefinition -= _calculationDocument_CreateSymbolDefinition;
                    _calculationDocument.BeforeValidateRaumbuch -= _calculationDocument_BeforeValidateRaumbuch;
                    _calculationDocument.RaumbuchAvailable -= _calculationDocument_RaumbuchAvailable;
                    _calculationDocument.ProjectDataChanged -= OnProjectDataChanged;
                }

                // The new value is dereferenced right away, so null cannot be assigned.
                _calculationDocument = value;

                _calculationDocument.StartingAsyncOperation += StartingAsyncOperation;
                _calculationDocument.FinishedAsyncOperation += FinishedAsyncOperation;
                _calculationDocument.DocumentModified += DocumentModified;
                _calculationDocument.FeatureAllowedRequest += _calculationDocument_FeatureAllowedRequest;
                _calculationDocument.CreateSymbolDefinition += _calculationDocument_CreateSymbolDefinition;
                _calculationDocument.BeforeValidateRaumbuch += _calculationDocument_BeforeValidateRaumbuch;
                _calculationDocument.RaumbuchAvailable += _calculationDocument_RaumbuchAvailable;
                _calculationDocument.ProjectDataChanged += OnProjectDataChanged;
                OnPropertyChanged("CalculationDocument");
                OnPropertyChanged("DpniNetwork");

                // Rebuilds AvailablePlaneInfos from the new document's planes and selects the
                // first one.
                UpdatePlaneInfos();
            }
        }

        /// <summary>
        /// Ruft ab, ob die Funktion "Fließwege" für das ausgewählte Gewerk verfügbar ist.
        /// </summary>
        public bool CanSelectedFließwege => SelectedPerspective == PerspectiveType.Calculate || SelectedPerspective == PerspectiveType.Fließwege;

        /// <summary>
        /// Ruft einen Befehl zum Suchen nach Updates ab.
        /// </summary>
        public ICommand CheckForUpdatesCommand { get; }

        /// <summary>
        /// Ruft das Netzwerkdokument ab.
        /// </summary>
        public UpwDocument DpniNetwork => SelectedTrade?.Dpni.Network;

        /// <summary>
        /// Ruft die DPNI UI Schnittstelle ab.
        /// </summary>
        public IDpniUi DpniUi => SelectedTrade?.DpniUi;

        /// <summary>
        /// Ruft einen Befehl ab, um das Ausrechnungsergebnis zu exportieren.
        /// </summary>
        public ICommand ExportResultCommand { get; }

        /// <summary>
        /// Ruft ab, ob die bestehende Auswahl anhand des aktuellen Auswahlmodus erweitert werden soll.
        /// </summary>
        public bool ExtendOldSelection => SelectedPerspective == PerspectiveType.Edit && (IsPickAddActiveFunc() || Keyboard.Modifiers == ModifierKeys.Control);

        /// <summary>
        /// Ruft den Dateinamen ab.
        /// </summary>
        public string Filename
        {
            get => _filename;

            // Private: only opening, saving and creating a project change the file name.
            private set
            {
                // Assigning the current name does nothing, including no update of the document's
                // DocumentFileName.
                if (_filename != value)
                {
                    _filename = value;
                    OnPropertyChanged("Filename");
                    // Dereferences _calculationDocument, so a document must be assigned before
                    // Filename changes; OpenProject and NewProject assign the document first.
                    _calculationDocument.DocumentFileName = Filename;
                    FilenameChanged?.Invoke(this, Filename);
                }
            }
        }

        /// <summary>
        /// Ruft die Aktion ab, um den Fokus auf die hervorgehobenen Handles in der DWG-Datei zu setzen oder legt diese fest.
        /// </summary>
        public Action FocusHandlesFunc { get; set; }

        /// <summary>
        /// Ruft einen Befehl ab, um zur Webhilfe zu wechseln.
        /// </summary>
        public ICommand GoToOnlineHelpCommand { get; }

        /// <summary>
        /// Ruft eine Auflistung der hervorzuhebenden und einzufärbenden Handles in der DWG-Datei ab.
        /// </summary>
        public IReadOnlyDictionary<string, int> HighlightedComponents
        {
            get => _highlightedComponents;
            private set
            {
                // Equals on dictionaries compares references, so every newly built dictionary
                // raises the notification even when its entries match; the empty dictionary set by
                // OnPerspectiveChanged therefore always notifies.
                if (Equals(value, _highlightedComponents))
                {
                    return;
                }

                _highlightedComponents = value;
                OnPropertyChanged("HighlightedComponents");
            }
        }

        /// <summary>
        /// Ruft einen Befehl ab, um ein Netzwerk zu importieren.
        /// </summary>
        public ICommand ImportNetworkCommand { get; }

        /// <summary>
        /// Ruft einen Wert ab, der angibt, ob der Laufzeitmodell der Anwendung automatisiert ausgeführt wird.
        /// </summary>
        public bool IsRunningInAutomationMode { get; }

        /// <summary>
        /// Ruft ein Wert ab, der angibt, ob das aktuelle Model geändert wurde, welches noch nicht gespeichert hat oder festlegt einen Wert, der angibt, ob das aktuelle Model geändert worden ist.
        /// </summary>
        public bool IsDocumentModified
        {
            get => _isDocumentModified;

            set
            {
                // Only a real change raises notifications, so repeated DocumentModified events
                // cost nothing after the first.
                if (_isDocumentModified != value)
                {
                    _isDocumentModified = value;
                    OnPropertyChanged("IsDocumentModified");
                    // ZeichnungsTitel is computed from this flag, so its change is announced too.
                    OnPropertyChanged("ZeichnungsTitel");
                    // IsDocumentModifiedChanged is posted with BeginInvoke, so its listeners run
                    // later on the UI thread, after the current call has returned;
                    // Application.Current must exist.
                    Application.Current.Dispatcher.BeginInvoke(new Action(OnDocumentModifiedChanged));
                }
            }
        }

        /// <summary>
        /// Ruft die Anzeige instance ab.
        /// </summary>
        public string ZeichnungsTitel
        {
            get
            {
                var titel = Resources.MainViewVM_Zeichnung;

                // A modified document gets the resource text followed by " *", except in
                // automation mode, where the marker is never added.
                if (IsDocumentModified && !IsRunningInAutomationMode)
                {
                    titel += " *";
                }

                return titel;
            }
        }

        /// <summary>
        /// Ruft ab, ob die grauüberzogene Auswertung-Perspektive aktiv ist.
        /// </summary>
        public bool IsGrayoutAnalysisPerspectiveActive
        {
            get => _isGrayoutAnalysisPerspectiveActive;
            set
            {
                _isGrayoutAnalysisPerspectiveActive = value;
                OnPropertyChanged("IsGrayoutAnalysisPerspectiveActive");
            }
        }

        /// <summary>
        /// Ruft einen Befehl auf, um die Datei zu laden.
        /// </summary>
        public ICommand LoadCommand { get; }

        /// <summary>
        /// Ruft einen Befehl ab, um ein Neues Projekt zu erstellen.
        /// </summary>
        public ICommand NewCommand { get; }

        /// <summary>Gets or sets a function for active / deactive the pick add of selection services.</summary>
        public Func<bool> IsPickAddActiveFunc { get; set; } = () => false;

        /// <summary>Gets or sets an action for active a specific perspective.</summary>
        public Action<PerspectiveType> PerspectiveActivator { get; set; }

        /// <summary>
        /// Ruft den Projektstatus des ausgewählten Gewerkes ab.
        /// </summary>
        public ProjectState? ProjectState => SelectedTrade?.Dpni.ProjectState;

        /// <summary>
        /// Ruft das Projekt Deckblatt des aktuellen Model ab.
        /// </summary>
        public ProjektDeckblatt ProjektDeckblatt => CalculationDocument.ProjektDeckblatt;

        /// <summary>
        /// Ruft einen Befehl ab, um das Projekt unter einem anderen Namen zu sichern.
        /// </summary>
        public ICommand SaveAsCommand { get; }

        /// <summary>
        /// Ruft den Befehl ab, um das Projekt zu speichern.
        /// </summary>
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Ruft die ausgewählte Auswertungsperspektive ab.
        /// </summary>
        public PerspectiveType SelectedPerspective => _selectedPerspective;

        /// <summary>
        /// Ruft die ausgewählte Höhe im Grundriss ab.
        /// </summary>
        public PlaneInfo SelectedPlaneInfo
        {
            get => _selectedPlaneInfo;
            set
            {
                // Null and the same instance are ignored, so the selection can never be cleared
                // through this setter.
                if (!ReferenceEquals(_selectedPlaneInfo, value) && value != null)
                {
                    _selectedPlaneInfo = value;
                    OnPropertyChanged(nameof(SelectedPlaneInfo));
                }
            }
        }

        /// <summary>
        /// Ruft den Index des ausgewählten Tabs ab oder legt diesen fest.
        /// </summary>
        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set
            {
                if (value == _selectedTabIndex)
                {
                    return;
                }

                _selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        /// <summary>
        /// Gibt das ausgewählte Gewerk zurück.
        /// </summary>
        public IDpniTradeItem SelectedTrade { get; private set; }

        /// <summary>
        /// Ruft einen Befehl ab, um den Abnahme-Assistenten anzuzeigen.
        /// </summary>
        public ICommand ShowAcceptanceWizardCommand { get; }

        /// <summary>
        /// Ruft einen Befehl ab, um den LizenzManager anzuzeigen.
        /// </summary>
        public ICommand ShowLicenseManagerCommand { get; }

        /// <summary>
        /// Ruft den Dateinamen für den Titel ab.
        /// </summary>
        internal string FilenameForTitle
        {
            get
            {
                // Without a file name, the untitled resource text is formatted with the project
                // extension as its argument.
                if (string.IsNullOrEmpty(Filename))
                {
                    return string.Format(Resources.MainVM_Unbenannt, DenCalcFileExtension);
                }

                return Filename;
            }
        }

        /// <summary>
        /// Ruft die Liste der zuletzt verwendeten Projekte ab.
        /// </summary>
        internal CalHydraRecentProjectList RecentFiles { get; } = new CalHydraRecentProjectList();

        /// <summary>
        /// Zeigt den Assistenten zur Annahme der Lizenzbedingungen an.
        /// </summary>
        /// <param name="calHydraLicense">Lizenz- und Konfiguartionsinformation.</param>
        /// <param name="updateTimeStamp">if set to <c>true</c> [update time stamp].</param>
        /// <returns><c>true</c> if [user accepted licenses] [the specified cal hydra license]; otherwise, <c>false</c>.</returns>
        public static bool UserAcceptedLicenses(CalHydraLicense calHydraLicense, bool updateTimeStamp = true)
        {
            var acceptanceWizard = new Talrovel.Core.TermsOfUseWizard.Views.LicenseAcceptance.LicensesAcceptanceWizard();

            // With updateTimeStamp true the wizard starts without a previous acceptance; with
            // false it receives the stored acceptance timestamp.
            var lastAcceptance = updateTimeStamp
                                     ? null
                                     : (DateTime?)Settings.Default.TimeStampOfAcceptance;

            var dispalyName = calHydraLicense.InstallationInfo.Installation.DisplayName;

            // The wizard may write a new acceptance time back through the ref argument.
            var wizardAccepted = acceptanceWizard.Show(dispalyName, ref lastAcceptance);

            if (!wizardAccepted)
            {
                return false;
            }

            // The setting is written only when updateTimeStamp is true and the wizard returned a
            // time, so ShowAcceptanceWizard, which passes false, never changes the stored
            // timestamp.
            if (updateTimeStamp && lastAcceptance.HasValue)
            {
                Settings.Default.TimeStampOfAcceptance = lastAcceptance.Value;
            }

            return true;
        }

        /// <summary>
        /// Erzeugt ein neues Kalkulationsdokument.
        /// </summary>
        public void ActivateNewProject()
        {
            // Tab index 1 is selected before the new document is created; if the close callback
            // vetoes, the tab has still switched.
            ActivateDocumentTab();
            NewProject();
        }

        /// <summary>
        /// Wechselt in die angegebene Perspektive
        /// </summary>
        /// <param name="perspectiveToActivate">Die Perspektive zu der gewechselt werden soll.</param>
        public void ActivatePerspective(PerspectiveType perspectiveToActivate)
        {
            // Does nothing when no activator has been set.
            PerspectiveActivator?.Invoke(perspectiveToActivate);
        }

        /// <summary>
        /// Prüft automatisch, ob es neue Versionen von CalHydra gibt.
        /// </summary>
        public void AutomaticallyCheckForUpdates()
        {
            // Passes true, whereas the command-driven CheckForUpdates passes false.
            _update.CheckForUpdates(true);
        }

        /// <summary>
        /// Wird aufgerufen, wenn Komponenten hervorgehoben werden.
        /// </summary>
        /// <param name="highlightedComponents">Eine Auflistung der hervorzuhebenden und einzufärbenden Komponenten.</param>
        public void ComponentsHighlighted(IReadOnlyDictionary<string, HighlightType> highlightedComponents)
        {
            // Highlights from the selection service are ignored entirely while the GrayOutAnalysis
            // perspective is active.
            if (_selectedPerspective == PerspectiveType.GrayOutAnalysis)
            {
                return;
            }

            // Hover entries are kept only where CanSelectedFließwege holds, that is in Rohrnetz
            // and Fließwege; the rest are mapped by Convert. Example: {A: Hover, B: Selection}
            // gives {B: magenta} in Objekte and {A: orange, B: magenta} in Rohrnetz.
            HighlightedComponents = highlightedComponents
                                    .Where(c => c.Value != HighlightType.Level3 || CanSelectedFließwege)
                                    .ToDictionary(
                                        x => x.Key,
                                        x => Convert(x.Value));
        }

        /// <summary>
        /// Exportiert das Ergebnis für das aktive Gewerk in der angegebenen Datei.
        /// </summary>
        /// <param name="filename">Der Dateiname.</param>
        public void ExportResult(string filename)
        {
            // GetResult is null when no trade is selected; through the command this method is
            // reached only after CanExportResult held.
            var result = GetResult();
            var serializer = new CalculationResultSerializer();
            serializer.Serialize(result, filename);

            // Holding left Ctrl and left Shift during export also writes the XML schema beside the
            // result, with the extension changed to .xsd, so result.x gets result.xsd.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift))
            {
                serializer.WriteSchemaFile(Path.ChangeExtension(filename, ".xsd"));
            }
        }

        /// <summary>
        /// Hervorheben von Handles in einer DWG-Datei.
        /// </summary>
        /// <param name="handles">Eine Auflistung der Handles, die hervorgehoben werden sollen.</param>
        public void FocusHandles(IEnumerable<string> handles)
        {
            // The work is marshalled to the UI thread because setting HighlightedComponents
            // notifies bindings; Invoke blocks the caller until it has run.
            Dispatcher uiDispatcher = Application.Current.Dispatcher;
            uiDispatcher.Invoke(() =>
            {
                uiDispatcher.Invoke(() =>
                {
                    // Handles become orange highlights only when nothing is highlighted yet;
                    // existing highlights are kept and the focus action runs either way. Duplicate
                    // handles make ToDictionary throw.
                    if (HighlightedComponents == null || !HighlightedComponents.Any())
                    {
                        HighlightedComponents = handles.ToDictionary(h => h, h => Color.Orange.ToArgb());
                    }

                    FocusHandlesFunc?.Invoke();
                });
            });
        }

        /// <summary>
        /// Ruft das Ergebnis des aktiven Gewerks ab.
        /// </summary>
        /// <returns>
        /// Das Berechnungsergebnis oder <c>null</c>.
        /// </returns>
        public CalculationResult GetResult()
        {
            // Null when no trade is selected or the trade has no Dpni.
            return SelectedTrade?.Dpni?.GetCalculationResult();
        }

        /// <summary>
        /// Ruft das Ausrechnungsergebnis für das ausgewählte Gewerk im im xml-Format ab.
        /// </summary>
        /// <returns>Das Ausrechnungsergebnis im xml-Dokument.</returns>
        public string GetResultAsXml()
        {
            var result = SelectedTrade?.Dpni?.GetCalculationResult();
            // Null is returned rather than an empty XML text when there is no result.
            if (result == null)
            {
                return null;
            }

            // The serializer returns an XmlDocument, as GetResultAsXmlDocument shows, which is
            // then written out as text.
            var resultElements = new CalculationResultSerializer().Serialize(result);
            using (var sw = new StringWriter())
            {
                using (var writer = XmlWriter.Create(sw))
                {
                    resultElements.WriteTo(writer);
                    // Flush pushes buffered output into the StringWriter before its builder is
                    // read; with default settings the text starts with an XML declaration naming
                    // utf-16, the StringWriter's encoding.
                    writer.Flush();
                    return sw.GetStringBuilder().ToString();
                }
            }
        }

        /// <summary>
        /// Ruft das Ausrechnungsergebnis für das ausgewählte Gewerk im im xml-Format ab.
        /// </summary>
        /// <returns>Das Ausrechnungsergebnis im xml-Dokument.</returns>
        public XmlDocument GetResultAsXmlDocument()
        {
            var result = SelectedTrade?.Dpni?.GetCalculationResult();
            if (result == null)
            {
                return null;
            }

            // Same null rule as GetResultAsXml, but the document is returned without being turned
            // into text.
            var resultElements = new CalculationResultSerializer().Serialize(result);

            return resultElements;
        }

        /// <summary>
        /// Importiert ein Netzwerk in das Projekt.
        /// </summary>
        /// <param name="filename">Der Dateiname.</param>
        public void ImportNetwork(string filename)
        {
            ActivateDocumentTab();
            // ToLower makes the comparison case-insensitive, so Net.CHP is handled as .chp.
            var extension = Path.GetExtension(filename).ToLower();
            // A .upw file holds only the network, which is cleaned before it replaces the selected
            // trade's network.
            if (extension == ".upw")
            {
                var upwDoc = Talrovel.Api.Upw.Persistence.UpwXmlSerializer.LoadUpw(filename);
                // With no trade selected, the null-conditional call skips setting the network.
                SelectedTrade?.Dpni.SetNetwork(UpwCleaner.Clean(upwDoc), false);
            }

            // A .chp file also carries planes, which replace the document's planes before the
            // network is set, plus an optional parameter list; the planes are applied even without
            // a selected trade.
            if (extension == ".chp")
            {
                var pipework = CalHydraPipework.FromFile(filename);
                _calculationDocument.Planes = pipework.Planes;
                SelectedTrade?.Dpni.SetNetwork(UpwCleaner.Clean(pipework.UpwDocument), false);
                if (pipework.ParameterList != null)
                {
                    SelectedTrade?.Dpni.SetParameter(pipework.ParameterList);
                }
            }

            // Reached for every extension: the plane list is rebuilt from the document and the
            // document is flagged as modified.
            UpdatePlaneInfos();

            IsDocumentModified = true;

            // DpniNetwork changes without its property being set, so bindings are told explicitly.
            OnPropertyChanged("DpniNetwork");
        }

        /// <summary>
        /// Überprüft, ob das Kalkulationsspeivher für das Aktuelle Gewerk Fehler enthält. Wenn Fehler enthalet sind, 
        /// wird ein <see cref="CalHydraTrade"/> und ein <see cref="string"/> - Object zurück geliefert.
        /// Das <see cref="string" />-Objek enthält die Fehler des Gewerks als Throw im Log-Veriziner zu angezeigt wird.
        /// </summary>
        /// <param name="trade">Out-Parameter für das Aktuelle Gewerk</param>
        /// <returns>Fehlercode oder wenn kein Fehler existiert wird <c>null</c> zurückgeliefert. </returns>
        public string TryGetMessagesAsXml(out CalHydraTrade? trade)
        {
            // trade stays null whenever null is returned.
            trade = null;
            // Null when there is no trade, Dpni or message list; an empty message list is still
            // converted and serialized.
            MsgContr.IMessage[] messages = SelectedTrade?.Dpni?.Messages?.ToArray();

            if (messages == null)
            {
                return null;
            }

            // The trade is converted to the JALLAZO trade type used by callers of this method.
            trade = SelectedTrade.Trade.ToCalHydraTrade();

            // The messages are converted to a calculation result so that the same serializer and
            // XML writing as in GetResultAsXml apply.
            var calculationResult = Talrovel.Core.Hydraulic.ResultConverter.ResultConverter.Convert(messages);
            var resultElements = new CalculationResultSerializer().Serialize(calculationResult);
            using (var sw = new StringWriter())
            {
                using (var writer = XmlWriter.Create(sw))
                {
                    resultElements.WriteTo(writer);
                    writer.Flush();
                    return sw.GetStringBuilder().ToString();
                }
            }
        }

        /// <summary>
        /// Importiert ein Netzwerk in das Projekt
        /// </summary>
        /// <param name="upwDocument">Das UPW Dokument (das Netzwerk)</param>
        /// <param name="parameterList">Die Parameterliste</param>
        public void ImportNetwork(UpwDocument upwDocument, ParameterList parameterList = null)
        {
            // Unlike the file import, the network is used as passed, without UpwCleaner, and the
            // document's planes are not replaced.
            ActivateDocumentTab();
            SelectedTrade?.Dpni.SetNetwork(upwDocument, false);
            if (parameterList != null)
            {
                SelectedTrade?.Dpni.SetParameter(parameterList);
            }

            UpdatePlaneInfos();

            IsDocumentModified = true;

            OnPropertyChanged(nameof(DpniNetwork));
        }

        /// <summary>
        /// Wird aufgerufen, wenn die Kalkulationsperspektive geändert wird.
        /// </summary>
        /// <param name="newPerspective">Die neue Perspektive.</param>
        public void OnPerspectiveChanged(PerspectiveType newPerspective)
        {
            // Every perspective change clears the highlights; the new empty dictionary always
            // notifies.
            HighlightedComponents = new Dictionary<string, int>();

            // The old perspective is checked first, so leaving GrayOutAnalysis clears the flag and
            // entering it from another perspective sets it.
            if (_selectedPerspective == PerspectiveType.GrayOutAnalysis)
            {
                IsGrayoutAnalysisPerspectiveActive = false;
            }
            else if (newPerspective == PerspectiveType.GrayOutAnalysis)
            {
                IsGrayoutAnalysisPerspectiveActive = true;
            }

            // The only place _selectedPerspective changes.
            _selectedPerspective = newPerspective;
            OnPropertyChanged("SelectedPerspective");
        }

        /// <summary>
        /// Wird aufgerufen, wenn ein Gewerkeitem ausgewählt wird.
        /// </summary>
        /// <param name="newTrade">Das ausgewählte Gewerk.</param>
        public void OnTradeChanged(IDpniTradeItem newTrade)
        {
            // Selecting the same trade again does nothing, so no perspective is stored or
            // restored.
            if (ReferenceEquals(SelectedTrade, newTrade))
            {
                return;
            }

            var oldTrade = SelectedTrade;
            if (oldTrade != null)
            {
                // The old trade's current perspective is stored before SelectedTrade changes, so
                // returning to that trade later restores it.
                _documentTradeData[oldTrade] = new DocumentTradeData(oldTrade, SelectedPerspective);

                // Handlers come off the old trade before they are attached to the new one, so
                // events from a trade that is no longer selected never reach this view model;
                // Messages must implement INotifyCollectionChanged or the cast throws.
                oldTrade.Dpni.ComponentChanged -= Dpni_ComponentChanged;
                oldTrade.Dpni.ProjectStateChanged -= Dpni_ProjectStateChanged;
                oldTrade.DpniUi.AccentuateComponents -= DpniUi_AccentuateComponents;
                oldTrade.Dpni.NetworkChanged -= DpniNetworkChanged;
                ((INotifyCollectionChanged)oldTrade.Dpni.Messages).CollectionChanged -= DpniOnMessageCollectionChanged;
            }

            // Null is accepted and leaves no trade subscribed.
            SelectedTrade = newTrade;
            if (newTrade != null)
            {
                newTrade.Dpni.ComponentChanged += Dpni_ComponentChanged;
                newTrade.Dpni.ProjectStateChanged += Dpni_ProjectStateChanged;
                newTrade.Dpni.NetworkChanged += DpniNetworkChanged;
                newTrade.DpniUi.AccentuateComponents += DpniUi_AccentuateComponents;
                ((INotifyCollectionChanged)newTrade.Dpni.Messages).CollectionChanged += DpniOnMessageCollectionChanged;

                // Restores the perspective stored for this trade or falls back to Objekte.
                UpdateSelectedPerspective(newTrade);
            }

            // ProjectState and DpniNetwork are derived from SelectedTrade, so bindings must
            // re-read them.
            OnPropertyChanged(nameof(ProjectState));
            OnPropertyChanged(nameof(DpniNetwork));
        }

        /// <summary>
        /// Versucht ein Projekt per Dateinamen zu öffnen.
        /// </summary>
        /// <param name="fileName">
        /// Der Dateiname.
        /// </param>
        /// <returns>
        /// Ob das Öffnen des Projekts erfolgt ist.
        /// </returns>
        public bool TryOpenProject(string fileName)
        {
            // A missing file leaves the current document open and returns false.
            if (!File.Exists(fileName))
            {
                return false;
            }

            // If the close callback vetoes, the current document stays open and false is returned.
            if (!CanCloseFile())
            {
                return false;
            }

            // Reached only after the old document has been disposed, if it was disposable.
            OpenProject(fileName);
            return true;
        }

        /// <summary>
        /// Öffnet ein Projekt per Dateinamen.
        /// </summary>
        /// <param name="fileName">
        /// Der Dateiname.
        /// </param>
        public void OpenProject(string fileName)
        {
            // A missing file returns before anything changes, not even the tab.
            if (!File.Exists(fileName))
            {
                return;
            }

            ActivateDocumentTab();

            // The connector is obtained with the same arguments as in NewProject: assortment,
            // derivative, per-trade licence modes, material configurations and progress callback.
            AssortmentId assortmentId = ApplicationAssortment.Instance.AssortmentId;
            var connector = CalculationConnector.GetInstance(
                assortmentId,
                _calHydraLicense.InstallationInfo.GetDerivat(),
                GetLicenseInformation(),
                _calHydraLicense.AvailableMaterialConfigurations,
                _signalProgressFunc);

            // Assigning the document rewires its events and rebuilds the planes; it must come
            // before Filename, whose setter writes into the document.
            CalculationDocument = connector.OpenCalculationDocument(
                fileName,
                new ComponentSelectionService(this),
                /*analyticalResultAccepted*/ null,
                (upwRoom, point) => upwRoom.IsPositionInsideEntwässerungsfläche(point),
                true);

            Filename = fileName;
            // A freshly opened file counts as unmodified, even if DocumentModified fired while it
            // was being opened.
            IsDocumentModified = false;

            DocumentChanged?.Invoke(this, CalculationDocument);

            // Adds or refreshes the recent entry with this document's cover sheet.
            UpdateRecentProjectList();
        }

        /// <summary>
        /// Speichert das Projekt unter dem aktuellen Pfad bzw. Namen.
        /// </summary>
        public void SaveProject()
        {
            // Without a file name the Save As dialog is shown; cancelling it leaves everything
            // unchanged.
            if (!string.IsNullOrEmpty(Filename))
            {
                SaveProject(Filename);
            }
            else
            {
                SaveProjectAs();
            }
        }

        /// <summary>
        /// Speichert das Projekt unter dem angegebenen Pfad bzw. Namen.
        /// </summary>
        /// <param name="fileName">
        /// Der Dateiname.
        /// </param>
        public void SaveProject(string fileName)
        {
            // If Save throws, the file name, modified flag and recent list keep their old state.
            _calculationDocument.Save(fileName);
            Filename = fileName;
            IsDocumentModified = false;

            UpdateRecentProjectList();
        }

        /// <summary>
        /// Wird ausgelöst, wenn sich eine Eigenschaft geändert hat.
        /// </summary>
        /// <param name="propertyName">
        /// Der Name der geänderten Eigenschaft.
        /// Auszufüllen vom Compiler.
        /// </param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With an empty property name, WPF bindings re-read every property; NewProject uses
            // this.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Maps highlight kinds to ARGB colours for the drawing: hover orange, relation dodger
        /// blue, selection magenta, error dark grey; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int Convert(HighlightType ht)
        {
            switch (ht)
            {
                case HighlightType.Level3: return Color.Orange.ToArgb();
                case HighlightType.Level2: return Color.DodgerBlue.ToArgb();
                case HighlightType.Level1: return Color.Magenta.ToArgb();
                case HighlightType.GrayedOut: return Color.DarkGray.ToArgb();
                default: throw new ArgumentOutOfRangeException(nameof(ht), ht, null);
            }
        }

        /// <summary>
        /// Wird aufgerufen, bevor das Raumbuch validiert wird.
        /// </summary>
        /// <param name="sender">Object, das die Aufrufparameter enthält.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void _calculationDocument_BeforeValidateRaumbuch(object sender, RaumbuchValidationEventArgs e)
        {
            // Lets the user pick a room book file for validation; only .raumbuch files are
            // offered.
            var ofd = new Microsoft.Win32.OpenFileDialog()
            {
                Title = Resources.MainVM_Raumbuch_Datei_Auswählen,
                Filter = Resources.MainVM_Raumbuch_Datei + " (*.raumbuch)|*.raumbuch",
            };

            // A cancelled dialog returns without setting validation data on e.
            if (!ofd.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            // Load errors are not caught and propagate to whoever raised the event.
            RaumbuchContainer raumbuch = RbPersistor.Load(ofd.FileName);

            // Both the room book and its room requirements come from the loaded container.
            e.SetValidationData(raumbuch.Raumbuch, raumbuch.Raumanforderungen);
        }

        /// <summary>
        /// Wird aufgerufen, wenn die neu Definition für Blockname erstellt.
        /// </summary>
        /// <param name="sender">Object, das die Aufrufparameter enthält.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void _calculationDocument_CreateSymbolDefinition(object sender, Talrovel.Api.Upw.Ui.Contracts.IUpwSymbolDefinition e)
        {
            // Every symbol definition request goes to the shared static service.
            UpwSymbolDefinitionService.DefineBlock(e);
        }

        /// <summary>
        /// Wird aufgerufen, wenn versucht wird, eine Feature de/zu aktivieren.
        /// </summary>
        /// <param name="sender">Object, das die Aufrufparameter enthält.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void _calculationDocument_FeatureAllowedRequest(object sender, FeatureAllowedEventArgs e)
        {
            // A request for DpniFeatures.PressurePipeCalculation is answered from the DruckrohrEntwässerung
            // licence and MultiThermalGenerators from the Multikessel licence; both need a full licence.
            if (e.Feature == DpniFeatures.PressurePipeCalculation)
            {
                e.IsAllowed = _calHydraLicense.GetLicenseType(LicenseFeature.DruckrohrEntwässerung) == LicenseMode.Free;
                return;
            }

            // Any other feature leaves e.IsAllowed as the sender set it.
            if (e.Feature == DpniFeatures.MultiThermalGenerators)
            {
                e.IsAllowed = _calHydraLicense.GetLicenseType(LicenseFeature.Multikessel) == LicenseMode.Free;
            }
        }

        /// <summary>
        /// The room book counts as available only with a full Raumbuch licence.
        /// </summary>
        private void _calculationDocument_RaumbuchAvailable(object sender, RaumbuchAvailableEventArgs e)
        {
            e.RaumbuchAvailable = _calHydraLicense.GetLicenseType(LicenseFeature.Raumbuch) == LicenseMode.Free;
        }

        /// <summary>
        /// Builds the per-trade licence map handed to the connector: Tw from Trinkwasser, Sw from
        /// Abwasser and He from Heizung.
        /// </summary>
        private IReadOnlyDictionary<Trade, LicenseMode> GetLicenseInformation()
        {
            var licenseMode = new Dictionary<Trade, LicenseMode>
            {
                { Trade.PotableWater, _calHydraLicense.GetLicenseType(LicenseFeature.Trinkwasser) },
                { Trade.WasteWater, _calHydraLicense.GetLicenseType(LicenseFeature.Abwasser) },
                { Trade.Heating, _calHydraLicense.GetLicenseType(LicenseFeature.Heizung) }
            };

            return licenseMode;
        }

        /// <summary>
        /// Selects tab index 1; when it is already selected, no PropertyChanged is raised.
        /// </summary>
        private void ActivateDocumentTab()
        {
            SelectedTabIndex = 1;
        }

        /// <summary>
        /// Relies on the ordering of ProjectState: any state at or above Initial enables export.
        /// </summary>
        private bool CanExportResult()
        {
            return SelectedTrade != null && SelectedTrade.Dpni.ProjectState >= Talrovel.Core.Dpni.Contracts.ProjectState.NodeModelSet;
        }

        /// <summary>
        /// Sucht nach Updates.
        /// </summary>
        private void CheckForUpdates()
        {
            // Passes false, whereas AutomaticallyCheckForUpdates passes true.
            _update.CheckForUpdates(false);
        }

        /// <summary>
        /// Any document modification sets the flag; only save, open and new reset it.
        /// </summary>
        private void DocumentModified(object sender, EventArgs e)
        {
            IsDocumentModified = true;
        }

        /// <summary>
        /// Writes component data recomputed by the selected trade's Dpni back into the network
        /// component with the given id.
        /// </summary>
        private void Dpni_ComponentChanged(object sender, string id)
        {
            if (SelectedTrade == null)
            {
                return;
            }

            // Single throws when the id matches no component or several.
            UpwComponent component = SelectedTrade.Dpni.Network.Components.Single(c => c.Id == id);

            byte[] componentDataChanged = SelectedTrade.Dpni.UpdateComponentData(id, component.Data);

            component.SetData(componentDataChanged);
        }

        /// <summary>
        /// SelectedTrade is dereferenced; this handler is attached only to the selected trade, so
        /// it is set while the handler is subscribed.
        /// </summary>
        private void Dpni_ProjectStateChanged(object sender, ProjectStateChangedEventArgs e)
        {
            OnPropertyChanged("ProjectState");
            // The trade and the old and new states are converted to JALLAZO types before the event is
            // published.
            CalculationStateChanged?.Invoke(new CalculationStateChangedEventArgs(SelectedTrade.Trade.ToCalHydraTrade(), e.OldState.ToCalculationState(), e.NewState.ToCalculationState()));
        }

        /// <summary>
        /// The trade's network was replaced, so bindings must re-read DpniNetwork.
        /// </summary>
        private void DpniNetworkChanged(object sender, UpwDocument e)
        {
            OnPropertyChanged("DpniNetwork");
        }

        /// <summary>
        /// Called when [message items collection changed].
        /// </summary>
        /// <param name="sender">The sender. <see cref="IDpni"/></param>
        /// <param name="e">The instance containing the event data. <see cref="NotifyCollectionChangedEventArgs"/></param>
        private void DpniOnMessageCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Forwards the original sender, the message collection, rather than this view model.
            MessageCollectionChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Highlights requested by the Dpni UI are copied as given, without the perspective and
        /// hover filtering done in ComponentsHighlighted.
        /// </summary>
        private void DpniUi_AccentuateComponents(object sender, ComponentsAccentuationEventArgs e)
        {
            HighlightedComponents = e.ComponentAccentuations.ToDictionary(x => x.Key, x => x.Value);
        }

        private void ExportResult()
        {
            var dlg = new Microsoft.Win32.SaveFileDialog
                      {
                          Filter = Resources.MainVM_CalHydra_Ergebnis + " (*.calhydraResult)|*.calhydraResult"
                      };

            // A cancelled dialog exports nothing.
            if (dlg.ShowDialog().GetValueOrDefault(false))
            {
                ExportResult(dlg.FileName);
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn eine Operation beendet ist.
        /// </summary>
        /// <param name="sender">
        /// Gibt die Quelle der Aktion aus.
        /// </param>
        /// <param name="args">
        /// Ereignisargumente.
        /// </param>
        private void FinishedAsyncOperation(object sender, EventArgs args)
        {
            // Together with StartingAsyncOperation, this disables the main window while a document
            // operation runs and re-enables it afterwards; Invoke blocks the raising thread until
            // the UI thread has applied the change.
            var uiDispatcher = Application.Current.Dispatcher;
            uiDispatcher.Invoke(
                () => uiDispatcher.Invoke(() => Application.Current.MainWindow.IsEnabled = true));
        }

        /// <summary>
        /// Öffnet die Webhilfe.
        /// </summary>
        private void GoToOnlineHelp()
        {
            // Process.Start with the URL lets the system open it with its default handler; the URL
            // depends on the licence version and the product id.
            System.Diagnostics.Process.Start(OnlineHelpUtils.GetOnlineHelpBaseUrl(_calHydraLicense.Installations.LicenseVersion, OnlineHelpProductId.CalHydra));
        }

        /// <summary>
        /// Offers .chp and .upw files; the choice is passed to ImportNetwork(string), which tells
        /// the two apart by extension.
        /// </summary>
        private void ImportNetwork()
        {
            var ofd = new Microsoft.Win32.OpenFileDialog
                      {
                          Multiselect = false,
                          Filter = Resources.MainVM_CalHydra_Netzwerk + " (*.chp)|*.chp"
                                   + "|" + "UPW Dokument (*.upw)|*.upw"
                      };

            if (ofd.ShowDialog().GetValueOrDefault())
            {
                ImportNetwork(ofd.FileName);
            }
        }

        /// <summary>
        /// Goes through TryOpenProject, so the close callback runs and a veto keeps the current
        /// document open.
        /// </summary>
        private void Load()
        {
            var ofd = new Microsoft.Win32.OpenFileDialog
                      {
                          Multiselect = false,
                          Filter = $"{Resources.MainVM_Talrovel_Berechnung} (*{DenCalcFileExtension})|*{DenCalcFileExtension}"
                      };

            if (ofd.ShowDialog().GetValueOrDefault())
            {
                TryOpenProject(ofd.FileName);
            }
        }

        /// <summary>
        /// Ermittelt, ob die aktuelle Datei geschlossen werden kann, und schließt das Dokument gegebenenfalls.
        /// </summary>
        /// <returns>true if document close; otherwise false.</returns>
        public bool CanCloseFile()
        {
            // A veto leaves the current document untouched.
            if (!_canCloseFile())
            {
                return false;
            }

            // Only a disposable document is disposed; the recent list is refreshed first, with a
            // null cover sheet, while Filename still names the old file.
            if (CalculationDocument is IDisposable disposable)
            {
                UpdateRecentProjectList(true);
                disposable.Dispose();
            }

            // Also true when nothing was disposed; CalculationDocument keeps referring to the
            // disposed document until a new one is assigned.
            return true;
        }

        /// <summary>
        /// Follows the same steps as OpenProject, without a file: close check, connector, then
        /// assignment of a new empty document.
        /// </summary>
        private void NewProject()
        {
            if (!CanCloseFile())
            {
                return;
            }

            AssortmentId assortmentId = ApplicationAssortment.Instance.AssortmentId;

            var connector = CalculationConnector.GetInstance(
                assortmentId,
                _calHydraLicense.InstallationInfo.GetDerivat(),
                GetLicenseInformation(),
                _calHydraLicense.AvailableMaterialConfigurations,
                _signalProgressFunc);

            CalculationDocument = connector.NewCalculationDocument(
                new ComponentSelectionService(this),
                /*analyticalResultAccepted*/ null,
                (upwRoom, point) => upwRoom.IsPositionInsideEntwässerungsfläche(point),
                true);

            // An empty name marks the document as untitled, which FilenameForTitle and
            // UpdateRecentProjectList check.
            Filename = string.Empty;
            // An empty property name tells bindings that every property may have changed.
            OnPropertyChanged(string.Empty);

            // A new document starts unmodified, even if it raised DocumentModified while being
            // created.
            IsDocumentModified = false;

            DocumentChanged?.Invoke(this, CalculationDocument);
        }

        private void OnDocumentModifiedChanged()
        {
            IsDocumentModifiedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Metadata changes also refresh the recent entry with the current cover sheet; for an
        /// untitled document that refresh does nothing.
        /// </summary>
        private void OnProjectDataChanged(object sender, EventArgs e)
        {
            ProjectDataChanged?.Invoke(this, null);
            UpdateRecentProjectList();
        }

        /// <summary>
        /// DefaultExt appends the project extension when the user types a name without one;
        /// cancelling saves nothing.
        /// </summary>
        private void SaveProjectAs()
        {
            var dlg = new Microsoft.Win32.SaveFileDialog
                      {
                          Filter = $"{Resources.MainVM_Berechnung} (*{DenCalcFileExtension})|*{DenCalcFileExtension}",
                          DefaultExt = DenCalcFileExtension
                      };

            if (dlg.ShowDialog().GetValueOrDefault(false))
            {
                SaveProject(dlg.FileName);
            }
        }

        /// <summary>
        /// Passes false, so the wizard shows the stored acceptance time and the setting is never
        /// overwritten.
        /// </summary>
        private void ShowAcceptanceWizard()
        {
            UserAcceptedLicenses(_calHydraLicense, false);
        }

        /// <summary>
        /// Zeigt den LizenzManager an
        /// </summary>
        private void ShowLicenseManager()
        {
            _calHydraLicense.ShowLicenseManager();
        }

        /// <summary>
        /// Wird aufgerufen, wenn eine Operation begonnen wird.
        /// </summary>
        /// <param name="sender">
        /// Gibt die Quelle der Aktion aus.
        /// </param>
        /// <param name="args">
        /// Ereignisargumente.
        /// </param>
        private void StartingAsyncOperation(object sender, EventArgs args)
        {
            // Counterpart of FinishedAsyncOperation; if that is never raised, the main window
            // stays disabled.
            var uiDispatcher = Application.Current.Dispatcher;
            uiDispatcher.Invoke(
                () => uiDispatcher.Invoke(() => Application.Current.MainWindow.IsEnabled = false));
        }

        /// <summary>
        /// A missing document, plane list or conversion result gives an empty list.
        /// </summary>
        private void UpdatePlaneInfos()
        {
            var planeInfos = _calculationDocument?.Planes?.ToPlaneInfos()?.ToList() ?? new List<PlaneInfo>();
            // The setter writes the elevated planes back into the document and already selects the
            // first plane, which the next line selects again.
            AvailablePlaneInfos = new ReadOnlyCollection<PlaneInfo>(planeInfos);
            SelectedPlaneInfo = AvailablePlaneInfos.FirstOrDefault();
        }

        /// <summary>
        /// Set ausgewählte Perspektive
        /// Wenn Wechsel das es schon mal ausgewählte Gewerk, Perspektive auf aktuelle umstellen, ansonsten Objekte
        /// </summary>
        /// <param name="neuesGewerk">Das neue ausgewählte Gewerk</param>
        private void UpdateSelectedPerspective(IDpniTradeItem neuesGewerk)
        {
            // Example: leave trade A in Rohrnetz and pick trade B for the first time, and B opens
            // in Objekte; return to A and Rohrnetz is requested again.
            if (neuesGewerk != null)
            {
                if (_documentTradeData.TryGetValue(neuesGewerk, out var tradeData))
                {
                    ActivatePerspective(tradeData.PerspectiveType);
                }
                else
                {
                    ActivatePerspective(PerspectiveType.Edit);
                }
            }
        }

        private void UpdateRecentProjectList(bool reloadProjektDeckblatt = false)
        {
            // Untitled documents never enter the list.
            if (string.IsNullOrEmpty(Filename))
            {
                return;
            }

            // reloadProjektDeckblatt true passes a null cover sheet instead of reading it from the
            // document.
            ProjektDeckblatt deckblatt = reloadProjektDeckblatt == true ? null : ProjektDeckblatt;
            // Paths are compared with ordinal string equality, so a different casing creates a
            // separate entry; SingleOrDefault throws if the list holds the same path twice.
            var recentProjectListItem = RecentFiles.RecentProjects.SingleOrDefault(p => p.ProjektDateiPfad == Filename);
            if (recentProjectListItem != null)
            {
                // An existing entry is removed and added again under its stored path with the
                // current cover sheet.
                RecentFiles.RemoveRecentProject(recentProjectListItem);
                RecentFiles.AddRecentProject(recentProjectListItem.ProjektDateiPfad, deckblatt);
            }
            else
            {
                RecentFiles.AddRecentProject(Filename, deckblatt);
            }
        }
    }
}
