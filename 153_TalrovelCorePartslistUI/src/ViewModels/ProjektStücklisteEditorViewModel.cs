/*
 * Backs the parts-list dialog by building a filtered, grouped and cumulated list of pieces from
 * the project's part lists and a separate manual list, and shows the drawings and CAD handles of
 * the selected pieces alongside it. One of the Init overloads builds the project list and seeds
 * the filter first. After that, nearly every change (filter, grouping, display toggles, imported
 * prices) funnels into UpdateAvailableStückeAsync, which coalesces requests and rebuilds
 * AvailableStücke on a worker thread. Setting AvailableStücke resets the selection and search
 * items, and each selection change derives what to highlight. Manual quantity edits flow back
 * through SaveManuelleStückliste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using Talrovel.Common.Partslist.Exportfilter;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Services;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.UI.Properties;
using Talrovel.Core.Partslist.UI.Services;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Partslist.UI.ViewModels
{
   /// <summary>
   /// Disposing only stops a pending recompute pass; the filter subscription is a weak event and
   /// keeps no strong reference to this view model.
   /// </summary>
   public class ProjektStücklisteEditorViewModel : TalrovelDialogViewModel, IDisposable
   {
      private readonly string _activeDocumentFileName;
      private readonly EditierbareProjektStücklisteManager _editierbareProjektStücklisteManager;
      private readonly IExternesPreisRepository _externesPreisRepository;
      private readonly IGruppierungsProvider[] _gruppierungsProvider;
      private readonly Stückliste _manuelleStückliste;
      private readonly IManufacturerRepository _manufacturerRepository;
      private readonly IMaterialRepository _materialRepository;
      private readonly ProgressManager _progressManager;
      private readonly string _projectPath;
      private readonly string _projektStücklisteFileName;
      private readonly IProjektStücklistenGenerator _projektStücklistenGenerator;
      /// <summary>
      /// Every grouped piece of the last rebuild, before the reordering by article link;
      /// SaveManuelleStückliste scans it for manually edited pieces.
      /// </summary>
      private StückViewModel[] _allAvailableStücke;
      private bool _alleKnotenAnzeigen;
      private bool _allePositionenAnzeigen;
      private IEnumerable<StückViewModel> _availableStücke = Enumerable.Empty<StückViewModel>();
      private GridLength _cadControlRowHeight;
      private IEnumerable<CadDocObjectsReference> _handlesSelectedInStückliste;

      /// <summary>
      ///    Gets or sets the progress visualizer, a helper class, providing
      ///    progress dialogs for long-living actions. The default implementation
      ///    of that property has a dummy implementation. Use this property
      ///    to provide your own visualizer (e.g. by your CodeBehind).
      /// </summary>        
      public IProgressVisualizer ProgressVisualizer { get; set; } = new SilentProgressVisualizer();

      /// <summary>
      /// False while Init or SaveManuelleStückliste change state that would otherwise start
      /// rebuilds; UpdateAvailableStückeAsync returns at once while it is false.
      /// </summary>
      private bool _isInitialized;
      private bool _isManuelleMengeEditable;
      /// <summary>
      /// Set once the filter's group check boxes have been updated with the manual list, so that
      /// update happens only on the first save that has manual pieces.
      /// </summary>
      private bool _manuelleStückeVisible;
      /// <summary>
      /// Count of update loops running, changed only with Interlocked; only the caller that raises
      /// it from 0 to 1 performs the rebuild.
      /// </summary>
      private int _numberOfActiveClients;
      private bool _nurMassenAnzeigen;
      /// <summary>
      /// Marks that a rebuild was asked for while one was running; the running loop checks it after
      /// each pass and repeats.
      /// </summary>
      private bool _recomputeRequested;
      private bool _showProductInfo = true;
      private StücklisteSearchItem[] _searchItems;
      private ArticleLink _selectedArtikel;
      private readonly object _selectedArtikelLock = new object();
      private IEnumerable<string> _selectedCadDocumentFilenames;
      private IGruppierungsProvider _selectedGliederungsTyp;
      private StückViewModel _selectedStück;
      private IEnumerable<StückViewModel> _selectedStücke;
      private bool? _showRoundedValuesToggleButton;

      public ProjektStücklisteEditorViewModel(EditierbareProjektStücklisteManager editierbareProjektStücklisteManager,
                                              IProjektStücklistenGenerator projektStücklistenGenerator,
                                              ProgressManager progressManager,
                                              IGruppierungsProvider[] gruppierungsProvider,
                                              string projectPath,
                                              string activeDocumentFileName,
                                              string projektStücklisteFileName,
                                              PartsListFilterViewModel filterViewModel,
                                              IExternesPreisRepository externesPreisRepository,
                                              Stückliste manuelleStückliste,
                                              IMaterialRepository materialRepository,
                                              IManufacturerRepository manufacturerRepository,
                                              IProductInformationSourceRepository productInformationSourceRepository,
                                              ICurrencySymbolRepository currencySymbolRepository
                                             )
      {
         FilterViewModel = filterViewModel;
         ProductInformationSource = productInformationSourceRepository.ProductInformationSource;

         // An empty property name makes PropertyChangedEventManager deliver changes of every
         // property, and the manager holds this view model only weakly.
         PropertyChangedEventManager.AddHandler(FilterViewModel, FilterViewModelPropertyChangedHandler, string.Empty);

         _editierbareProjektStücklisteManager = editierbareProjektStücklisteManager;

         _projektStücklistenGenerator = projektStücklistenGenerator;
         _progressManager = progressManager;
         _gruppierungsProvider = gruppierungsProvider;
         _projectPath = projectPath;
         _activeDocumentFileName = activeDocumentFileName;
         _projektStücklisteFileName = projektStücklisteFileName;
         _externesPreisRepository = externesPreisRepository;
         _manuelleStückliste = manuelleStückliste;
         _materialRepository = materialRepository;
         _manufacturerRepository = manufacturerRepository;

         CurrencySymbol = currencySymbolRepository.CurrenySymbol;

         // The show and hide commands only toggle the flag; unlike the other display toggles it
         // starts no rebuild.
         AlleKnotenAnzeigenCommand = new DelegateCommand(() => AlleKnotenAnzeigen = true);
         AlleKnotenVerbergenCommand = new DelegateCommand(() => AlleKnotenAnzeigen = false);
         ImportPreiseCommand = new DelegateCommand(ImportPreise);
         ExportPreiseCommand = new DelegateCommand(ExportPreise);
         ShowExportDialogCommand = new DelegateCommand(StücklisteNachGaebExportieren);
         PrintMaterialCommand = new DelegateCommand(OnPrintMaterial);
      }

      public bool AlleKnotenAnzeigen
      {
         get => _alleKnotenAnzeigen;

         set
         {
            if (_alleKnotenAnzeigen != value)
            {
               _alleKnotenAnzeigen = value;
               OnPropertyChanged(nameof(AlleKnotenAnzeigen));
            }
         }
      }

      public ICommand AlleKnotenAnzeigenCommand { get; set; }
      public ICommand AlleKnotenVerbergenCommand { get; set; }

      public bool AllePositionenAnzeigen
      {
         get => _allePositionenAnzeigen;

         set
         {
            if (_allePositionenAnzeigen != value)
            {
               _allePositionenAnzeigen = value;
               // Showing all positions and showing only masses exclude each other; the other flag
               // is cleared on its backing field, so its setter and rebuild don't run a second
               // time, and only its change is announced.
               if (_allePositionenAnzeigen)
               {
                  _nurMassenAnzeigen = false;
                  OnPropertyChanged(nameof(NurMassenAnzeigen));
               }
               OnPropertyChanged(nameof(AllePositionenAnzeigen));
               // The flag is passed to CreateEditierbareProjektStückliste, so the list has to be
               // rebuilt.
               UpdateAvailableStückeAsync();
            }
         }
      }

      public int AnzahlStücke => SearchItems.Length;

      public IEnumerable<IGruppierungsProvider> AvailableGliederungsTypen { get; private set; }

      public IEnumerable<StückViewModel> AvailableStücke
      {
         get => _availableStücke;
         set
         {
            _availableStücke = value;
            OnPropertyChanged(nameof(AvailableStücke));
            // Resetting the selection highlights nothing new, because HighlightStücke returns
            // early on an empty selection; the previous highlight properties keep their values.
            SelectedStücke = Enumerable.Empty<StückViewModel>();
            // One search item per displayed piece, which also refreshes AnzahlStücke, e.g. 12
            // displayed pieces give AnzahlStücke 12.
            SearchItems = AvailableStücke.Select(st => new StücklisteSearchItem(st)).ToArray();
         }
      }

      public GridLength CadControlRowHeight
      {
         get => _cadControlRowHeight;
         set
         {
            if (_cadControlRowHeight == value)
               return;
            _cadControlRowHeight = value;
            OnPropertyChanged(nameof(CadControlRowHeight));
         }
      }

      public string CurrencySymbol { get; }
      public ICommand ExportPreiseCommand { get; set; }
      public PartsListFilterViewModel FilterViewModel { get; set; }

      public IEnumerable<string> HandlesSelectedInCadControl
      {
         get => FilterViewModel.SelectedCadHandles;

         // Writes through to the filter, whose property change comes back via
         // FilterViewModelPropertyChangedHandler and triggers a rebuild.
         set => SetFilter(value);
      }

      public IEnumerable<CadDocObjectsReference> HandlesSelectedInStückliste
      {
         get => _handlesSelectedInStückliste;

         set
         {
            // For LINQ sequences Equals is reference equality, so a freshly built query always
            // counts as a change; when the current value is null the new value is always stored.
            if(_handlesSelectedInStückliste?.Equals(value) ?? false)
               return;
            _handlesSelectedInStückliste = value;
            OnPropertyChanged(nameof(HandlesSelectedInStückliste));
         }
      }

      public ICommand ImportPreiseCommand { get; set; }
      public bool InvokePrintMaterial { get; private set; }

      public bool IsManuelleMengeEditable
      {
         get => _isManuelleMengeEditable;

         set
         {
            if (_isManuelleMengeEditable != value)
            {
               _isManuelleMengeEditable = value;
               OnPropertyChanged(nameof(IsManuelleMengeEditable));
            }
         }
      }

      public IManufacturerRepository ManufacturerRepository => _manufacturerRepository;
      public IMaterialRepository MaterialRepository => _materialRepository;

      public bool NurMassenAnzeigen
      {
         get => _nurMassenAnzeigen;

         set
         {
            if (_nurMassenAnzeigen != value)
            {
               _nurMassenAnzeigen = value;
               if (_nurMassenAnzeigen)
               {
                  _allePositionenAnzeigen = false;
                  OnPropertyChanged(nameof(AllePositionenAnzeigen));
               }
               OnPropertyChanged(nameof(NurMassenAnzeigen));
               // Clears the highlighted handles before the list is rebuilt with the new mode.
               HandlesSelectedInStückliste = Enumerable.Empty<CadDocObjectsReference>();
               UpdateAvailableStückeAsync();
            }
         }
      }

      public ICommand PrintMaterialCommand { get; set; }
      public ProductInformationSource ProductInformationSource { get; }

      public StücklisteSearchItem[] SearchItems
      {
         get => _searchItems;
         set
         {
            _searchItems = value;
            OnPropertyChanged(nameof(SearchItems));
            OnPropertyChanged(nameof(AnzahlStücke));
         }
      }

      public ArticleLink SelectedArtikel
      {
         get => _selectedArtikel;
         set
         {
            if(!ReferenceEquals(_selectedArtikel, value))
            {
               _selectedArtikel = value;
               OnPropertyChanged(nameof(SelectedArtikel));
            }
         }
      }

      public IEnumerable<string> SelectedCadDocumentFilenames
      {
         get => _selectedCadDocumentFilenames;

         set
         {
            if (_selectedCadDocumentFilenames?.Equals(value) ?? false)
               return;
            _selectedCadDocumentFilenames = value;
            OnPropertyChanged(nameof(SelectedCadDocumentFilenames));
            // Raising ShowCadControl makes bindings read its getter, which also updates
            // CadControlRowHeight.
            OnPropertyChanged(nameof(ShowCadControl));
         }
      }

      public IGruppierungsProvider SelectedGliederungsTyp
      {
         get => _selectedGliederungsTyp;
         set
         {
            _selectedGliederungsTyp = value;
            // Clearing the list first keeps pieces grouped the old way from showing while the
            // rebuild runs.
            AvailableStücke = Enumerable.Empty<StückViewModel>();
            OnPropertyChanged(nameof(SelectedGliederungsTyp));
            UpdateAvailableStückeAsync();
         }
      }

      public StückViewModel SelectedStück
      {
         get => _selectedStück;
         set
         {
            _selectedStück = value;
            OnPropertyChanged(nameof(SelectedStück));
            OnSelectionChanged(value);

            // The value is copied to a local so the worker computes the article link for the piece
            // selected now, even if SelectedStück changes before the task runs; no piece or no
            // DatanormLink yields null.
            var selectedStück = SelectedStück;
            Task.Run(() =>
            {
               var artikel = selectedStück?.DatanormLink?.ToArticleLink();
               lock (_selectedArtikelLock)
               {
                  if (ReferenceEquals(_selectedStück, selectedStück))
                     SelectedArtikel = artikel;
               }
            });
         }
      }

      public IEnumerable<StückViewModel> SelectedStücke
      {
         get => _selectedStücke;
         set
         {
            _selectedStücke = value;
            OnPropertyChanged(nameof(SelectedStücke));
            HighlightStücke();
         }
      }

      public bool ShowCadControl
      {
         get
         {
            // Example: no selected documents give row height 0, which hides the CAD row; one or
            // more give 2*, a weighted share of the remaining space.
            var show = SelectedCadDocumentFilenames != null && SelectedCadDocumentFilenames.Any();
            
            CadControlRowHeight = !show ? new GridLength(0) : new GridLength(2, GridUnitType.Star);
            return show;
         }
      }

      public ICommand ShowExportDialogCommand { get; set; }

      public bool ShowProductInfo
      {
         get => _showProductInfo;
         set
         {
            if(_showProductInfo == value)
               return;
            _showProductInfo = value;
            OnPropertyChanged(nameof(ShowProductInfo));
         }
      }

      public bool ShowRoundedValues
      {
         get => FilterViewModel.ShowRoundedValues;
         set
         {
            if(FilterViewModel.ShowRoundedValues == value)
               return;
            FilterViewModel.ShowRoundedValues = value;
            OnPropertyChanged(nameof(ShowRoundedValues));
         }
      }

      /// <summary>
      /// Evaluated once, on the first read: it records whether Ctrl was held then and, being
      /// non-null afterwards, never reads the keyboard again.
      /// </summary>
      public bool? ShowRoundedValuesToggleButton => _showRoundedValuesToggleButton ??= (Keyboard.Modifiers & ModifierKeys.Control) != 0;

      private string DefaultExportPath => string.Empty;

      /// <summary>
      /// Only the file name is passed to the filter, e.g. Plans\Floor1.dwg gives Floor1.dwg; null
      /// or empty gives an empty string.
      /// </summary>
      private string FileNameWithoutPath =>
         string.IsNullOrEmpty(_activeDocumentFileName) ? string.Empty : Path.GetFileName(_activeDocumentFileName);

      public void Dispose()
      {
         // Clearing the flag makes a running update loop end after its current pass instead of
         // starting another.
         _recomputeRequested = false;
      }

      /// <summary>
      /// Builds the project list from the documents' part-list files, then resets grouping and
      /// display flags to their defaults.
      /// </summary>
      public void Init(IEnumerable<DocumentStücklistenFile> stücklistenFiles)
      {
         // muss im Update unterdrückt sein, sonst dauert die FilterViewModel.Initialize()-Funktion viel zu lange
         _isInitialized = false;

         var projektStückliste = _projektStücklistenGenerator.CreateStückliste(stücklistenFiles, 
                                                                               _projectPath,
                                                                               _projektStücklisteFileName);
         FilterViewModel.Initialize(projektStückliste, _manuelleStückliste, FileNameWithoutPath);

         // OrderBy is lazy, so the providers are sorted again on each enumeration of
         // AvailableGliederungsTypen.
         AvailableGliederungsTypen = _gruppierungsProvider.OrderBy(gp => gp.Priority);
         // First throws InvalidOperationException when no manufacturer grouping provider was
         // supplied; the rebuild from the setter is suppressed here.
         SelectedGliederungsTyp = AvailableGliederungsTypen.OfType<HerstellerGruppierungsProvider>().First();
         AllePositionenAnzeigen = false;
         AlleKnotenAnzeigen = true;
         // Setting NurMassenAnzeigen last also clears the position flag, so the end state is
         // masses only with all nodes shown.
         NurMassenAnzeigen = true;

         _isInitialized = true;
         // The single rebuild covering all changes made above.
         UpdateAvailableStückeAsync();
      }

      /// <summary>
      /// Same sequence as the other overload, but the project list is built directly from lists
      /// already loaded.
      /// </summary>
      public void Init(IEnumerable<Stückliste> stücklisten)
      {
         // muss im Update unterdrückt sein, sonst dauert die FilterViewModel.Initialize()-Funktion viel zu lange
         _isInitialized = false;

         var projektStückliste = _projektStücklistenGenerator.CreateStückliste(stücklisten);
         FilterViewModel.Initialize(projektStückliste, _manuelleStückliste, FileNameWithoutPath);

         AvailableGliederungsTypen = _gruppierungsProvider.OrderBy(gp => gp.Priority);
         SelectedGliederungsTyp = AvailableGliederungsTypen.OfType<HerstellerGruppierungsProvider>().First();
         AllePositionenAnzeigen = false;
         AlleKnotenAnzeigen = true;
         NurMassenAnzeigen = true;

         _isInitialized = true;
         UpdateAvailableStückeAsync();
      }

      protected void FilterViewModelPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
      {
         // A null or empty name means all properties changed and is forwarded unchanged; any other
         // name is prefixed, e.g. ShowRoundedValues becomes FilterViewModel.ShowRoundedValues,
         // matching the binding path through the FilterViewModel property.
         OnPropertyChanged(string.IsNullOrEmpty(e.PropertyName)
                              ? e.PropertyName
                              : $"{nameof(FilterViewModel)}.{e.PropertyName}");
         UpdateAvailableStückeAsync();
      }

      protected void OnSelectionChanged(StückViewModel stückViewModel)
      {
         SelectionChanged?.Invoke(this, stückViewModel);
      }

      #region EventHandler

      private void ExportPreise()
      {
         var fileDialog = new TalrovelFileDialog
                          {
                             Title = Resources.MaterialEditor_ExportPrices,
                             Filter = $"{Resources.MaterialEditor_PriceFiles} (*.prdb)|*.prdb",
                             InitialDirectory = DefaultExportPath,
                          };
         // ShowSaveFileDialog returns bool?; only true saves, while false and null both cancel.
         if (fileDialog.ShowSaveFileDialog() == true) _externesPreisRepository.Save(fileDialog.FileName);
      }

      private void GaebExportProgressHandler(string description, int progressValue, int progressMaximum)
      {
         // Called by the export service for each progress step, which is forwarded as an event,
         // e.g. step 3 of 10.
         var progressEvent = new ProgressEvent(description, progressValue, progressMaximum);
         _progressManager.PublishProgress(progressEvent);
      }

      private void HighlightStücke()
      {
         if(SelectedStücke is null || !SelectedStücke.Any()) return;
         
         // Only sub-pieces whose document name resolves to a project document are kept, so pieces
         // from other documents are neither highlighted nor opened.
         var unterStücke = SelectedStücke.SelectMany(s => s.KumulierteStücke.UnterStücke)
                                         .Where(us => _editierbareProjektStücklisteManager.TryGetProjectDocumentOfStücklistenFileName(us.DocumentName) != null)
                                         .ToArray();
         // Each document is resolved once even when many sub-pieces share it; null names are
         // dropped.
         var docNames = unterStücke.Select(unterstück => unterstück.DocumentName).Distinct().Where(dn => dn != null);
         // Both assignments are deferred queries, evaluated again whenever a consumer enumerates
         // them.
         SelectedCadDocumentFilenames = docNames.Select(docName => _editierbareProjektStücklisteManager.TryGetProjectDocumentOfStücklistenFileName(docName))
                                                .Where(t => t != null);
         HandlesSelectedInStückliste = unterStücke.Select(TryCreateCadObjectsReference).Where(cadDocObjectsReference => cadDocObjectsReference != null);
      }

      private void ImportPreise()
      {
         var fileDialog = new TalrovelFileDialog
                          {
                             Title = Resources.MaterialEditor_ImportPrices,
                             Filter = $"{Resources.MaterialEditor_PriceFiles} (*.prdb)|*.prdb",
                             InitialDirectory = DefaultExportPath,
                          };
         if (fileDialog.ShowOpenFileDialog() == true)
         {
            _externesPreisRepository.Load(fileDialog.FileName);
            // The rebuild runs only when a file was actually chosen and loaded.
            UpdateAvailableStückeAsync();
         }
      }

      private void OnPrintMaterial()
      {
         // The flag is set before closing, so it can be read once the dialog has closed.
         InvokePrintMaterial = true;
         CloseAction?.Invoke();
      }

      /// <summary>
      /// Passed to CreateEditierbareProjektStückliste as a property-change callback; it saves all
      /// manually edited pieces from the last rebuild, not just the changed one.
      /// </summary>
      private void SaveManuelleStückliste(object sender, PropertyChangedEventArgs args)
      {
         var manuelleStücke = _allAvailableStücke.Where(s => s.IstManuellEditiertesStück).ToArray();
         _editierbareProjektStücklisteManager.SaveManuelleStückliste(manuelleStücke);

         // With no manual pieces the empty list is still saved, but the filter is left alone.
         if (!manuelleStücke.Any()) return;

         if (!_manuelleStückeVisible)
         {
            try
            {
               // Suppresses the rebuilds that the filter's property changes would start; finally
               // restores the flag even if the update throws.
               _isInitialized = false;
               FilterViewModel.UpdateGroupCheckBoxViewModels(_manuelleStückliste);
               _manuelleStückeVisible = true;
            }
            finally
            {
               _isInitialized = true;
            }
         }
      }

      private void SetFilter(IEnumerable<string> cadHandles)
      {
         FilterViewModel.SelectedCadHandles = cadHandles;
      }

      private void StücklisteNachGaebExportieren()
      {
         var exportService = new ExportGaebService(_materialRepository, _manufacturerRepository, GaebExportProgressHandler);
         // Only pieces with a positive total quantity are exported, so zero-quantity positions are
         // dropped.
         var daten = new GaebExportDaten(AvailableStücke.Where(stück => stück.AnzahlGesamt > 0))
                     {
                        Projektbezeichnung = Path.GetFileName(_projectPath),
                        ZuExportierendeEbenen =
                           SelectedGliederungsTyp.GetAnzuzeigendeGruppierungsEbenen()
                                                 .Take(GliederungsEbene.MaximalUnterstützteAnzahlVonEbenen)
                                                 .ToArray()
                     };
         // Directory of the active document first, then the project path, otherwise null.
         var initialDirectory = !string.IsNullOrEmpty(_activeDocumentFileName)
                                   ? Path.GetDirectoryName(_activeDocumentFileName)
                                   : !string.IsNullOrEmpty(_projectPath) ? _projectPath : (string) null;
         // When the dialog returns false, nothing is written and no event is raised.
         if (!exportService.ShowExportDialog(initialDirectory)) return;
            
         // The using block closes the progress visual even when saving throws; the event is raised
         // only after a successful save.
         using(ProgressVisualizer.Show(Resources.ProjektStückliste_Exportiere_Stückliste))
         {
            var exportDateiName = exportService.SaveGaebExport(daten,
                                                               "Talrovel",
                                                               "Studio");
            GaebFileExported?.Invoke(this, new GaebFileExportedEventArgs(exportDateiName));
         }
      }

      private CadDocObjectsReference TryCreateCadObjectsReference(Stück stück)
      {
         // Pieces whose document isn't part of the project yield null, which HighlightStücke
         // filters out.
         var projektDokument = _editierbareProjektStücklisteManager.TryGetProjectDocumentOfStücklistenFileName(stück.DocumentName);
         if(projektDokument == null) return null;
         return new CadDocObjectsReference(projektDokument, stück.CadHandles, stück.Gewerk);
      }

      /// <summary>
      /// Behandelt das Zustandekommen der Stückliste und der in der UI angezeigten Items
      /// </summary>
      private void UpdateAvailableStücke()
      {
         // Runs on a worker thread started by UpdateAvailableStückeAsync; the progress visual
         // stays open for the whole rebuild.
         using(ProgressVisualizer.Show(Resources.ProjektStücklisteEditorViewModel_ProjektStücklisteEditorViewModel_Aktualisiere_Materialliste))
         {
            _progressManager.PublishProgress(new ProgressEvent(Resources.ProjektStücklisteEditorViewModel_ProjektStücklisteEditorViewModel_Aktualisiere_Materialliste));
            // Filters and cumulates the project list, filters the manual list, merges both into
            // editable pieces and then groups them by the selected structure.
            var stücke = FilterViewModel.ErzeugeGefilterteUndKumulierteStückliste();
            var manuelleStückliste = FilterViewModel.ErzeugeGefilterteManuelleStückliste(_manuelleStückliste).ToArray();
            var editierbareProjektStückliste = _editierbareProjektStücklisteManager
               .CreateEditierbareProjektStückliste(stücke, manuelleStückliste.Select(s => s.Stück), SaveManuelleStückliste, AllePositionenAnzeigen).ToArray();
            _allAvailableStücke = SelectedGliederungsTyp.GruppiereStückliste(editierbareProjektStückliste, GetManufacturerData).ToArray();
            // Pieces whose article link resolves in the material repository keep the grouping's
            // order and come first; the rest follow sorted by article number, e.g. unresolved B-2
            // and A-7 are appended as A-7, B-2.
            var stücksMitErmittelbarenArtikellinks = _allAvailableStücke
                                                     .Where(st => _materialRepository.TryGetArticle (st.DatanormLink.ToArticleLink()) != null)
                                                     .ToArray();
            var stückeOhneArtikellinks = _allAvailableStücke.Except(stücksMitErmittelbarenArtikellinks).OrderBy(st => st.Artikelnummer).ToArray();
            AvailableStücke = stücksMitErmittelbarenArtikellinks.Concat(stückeOhneArtikellinks).ToArray();

            var filterViewmodelGroubpsForManuelleStücklisten = Enum.GetValues(typeof(FilterGroup)).OfType<FilterGroup>()
                                                                  .Where(fg => FilterGroup.Hersteller != fg)
                                                                  .ToArray();

            // Counts manual pieces passing every filter group except the manufacturer one.
            var numberOfManuellenStücksWithoutHerstellerFilter = FilterViewModel.ErzeugeGefilterteManuelleStückliste(_manuelleStückliste, filterViewmodelGroubpsForManuelleStücklisten).ToArray().Length;

            // Manual quantities are editable only when no manual piece is hidden by those filters,
            // e.g. 5 manual pieces with 4 passing leave editing off.
            IsManuelleMengeEditable = numberOfManuellenStücksWithoutHerstellerFilter == _manuelleStückliste.Count;
         }
      }

      private ManufacturerData GetManufacturerData(ManufacturerId manufacturerId)
      {
         // Handed to the grouping to resolve each manufacturer id while grouping.
         return _manufacturerRepository.TryGetManufacturer(manufacturerId);
      }

      private async void UpdateAvailableStückeAsync()
      {
         // Calls during Init and other suppressed phases are dropped; the call made after
         // unsuppressing covers them.
         if(!_isInitialized) return;
         // Set before the entry check, so a call that finds an update running leaves this flag for
         // that loop to pick up.
         _recomputeRequested = true;
         do
         {
            // Only the call that raises the count from 0 to 1 runs; others undo their increment
            // and return.
            if (Interlocked.Increment(ref _numberOfActiveClients) > 1)
            {
               Interlocked.Decrement(ref _numberOfActiveClients);
               return;
            }

            try
            {
               // Cleared before the rebuild starts, so requests made during it cause one more
               // pass, e.g. three requests during one rebuild lead to a single extra rebuild.
               _recomputeRequested = false;
               // The rebuild runs on a thread-pool thread so the dialog stays responsive
               // meanwhile.
               await Task.Run(() => UpdateAvailableStücke());
            }
            finally
            {
               // Decrementing in finally lets the next request start even if a rebuild throws.
               Interlocked.Decrement(ref _numberOfActiveClients);
            }
         }
         while(_recomputeRequested);
      }

      #endregion

      #region Public Events

      /// <summary>
      /// Raised after a successful GAEB export, carrying the name of the written file.
      /// </summary>
      public event EventHandler<GaebFileExportedEventArgs> GaebFileExported;

      /// <summary>
      /// Raised with the newly selected piece, which may be null.
      /// </summary>
      public event EventHandler<StückViewModel> SelectionChanged;

      #endregion
   }
}
