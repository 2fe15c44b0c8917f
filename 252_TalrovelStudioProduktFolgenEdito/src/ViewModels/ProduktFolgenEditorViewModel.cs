using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.BrowserControl.ralmeria;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Studio.ProduktFolgenEditor.Services;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    /// <summary>
    /// Viewmodel des Produktfolgeneditors: die Produktfolgengruppen der Gewerke als Baum, die Artikel der
    /// gewählten Produktfolge, Kopieren/Einfügen über die Zwischenablage, CSV-Import/-Export und das Speichern einer Gruppe.
    /// </summary>
    public class ProduktFolgenEditorViewModel : ViewModelBase
    {
        private readonly IGewerksProduktfolgenGruppenRepository _produktfolgenGruppenRepository;
        private readonly IProduktfolgenGruppenInfoRepository _produktfolgenGruppenInfoRepository;
        private readonly IGewerk[] _gewerke;
        private readonly Func<IMaterialRepository> _getMaterialRepository;
        private object _selectedItem;
        private List<BauteilViewModel> _bauteilViewModels = new List<BauteilViewModel>();
        private IEnumerable<FacetErgebnisViewModel> _facetErgebnisViewModels = Enumerable.Empty<FacetErgebnisViewModel>();
        private int _selectedBlatt;
        private RalmeriaArticleSelectionChangedEventArgs _ralmeriaArticleSelection;

        public ProduktFolgenEditorViewModel(IGewerksProduktfolgenGruppenRepository produktfolgenGruppenRepository,
            IProduktfolgenGruppenInfoRepository produktfolgenGruppenInfoRepository, IEnumerable<IGewerk> gewerke,
            Func<IMaterialRepository> getMaterialRepository)
        {
            _produktfolgenGruppenRepository = produktfolgenGruppenRepository;
            _produktfolgenGruppenInfoRepository = produktfolgenGruppenInfoRepository;
            _gewerke = gewerke.ToArray();
            _getMaterialRepository = getMaterialRepository;
            SelectedDerivates = AvailableDerivate;
        }

        /// <summary>
        /// Der Dialog ist geladen.
        /// </summary>
        public bool Loaded { get; set; }

        public Derivat[] AvailableDerivate { get; } = Derivat.VerfügbareDerivate.ToArray();

        /// <summary>
        /// Die im Editor gezeigten Derivate; Produktfolgen anderer Derivate werden ausgeblendet.
        /// </summary>
        public Derivat[] SelectedDerivates { get; set; }

        /// <summary>
        /// Liefert die im Artikelgrid selektierten Artikel (von der View gesetzt).
        /// </summary>
        public Func<IEnumerable<ArtikelViewModel>> GetSelectedArticleViewModels { get; set; } = Enumerable.Empty<ArtikelViewModel>;

        /// <summary>
        /// Baut die Facetten der Suche für das gewählte Blatt neu auf (von der View gesetzt).
        /// </summary>
        public Action InitFacets { get; set; }

        /// <summary>
        /// Klappt die Produktfolgengruppe im Baum auf (von der View gesetzt).
        /// </summary>
        public Action<BauteilViewModel> ExpandProduktfolgenGruppe { get; set; }

        /// <summary>
        /// Das Derivat, auf das der Editor mit einem Klick zurückgestellt wird: das erste der verfügbaren (DE-N).
        /// </summary>
        public Derivat DefaultDerivat => AvailableDerivate.First();

        /// <summary>
        /// Die Prüfung der Produktfolgen läuft; der Dialog lässt sich solange nicht schließen.
        /// </summary>
        public bool IsValidationWorking { get; set; }

        /// <summary>
        /// Die Blattnummer (VDI 3805), deren Facetten die Suche zeigt.
        /// </summary>
        public int SelectedBlatt
        {
            get => _selectedBlatt;
            set
            {
                _selectedBlatt = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Die Produkte, die die Facettensuche gefiltert hat.
        /// </summary>
        public IEnumerable<FacetErgebnisViewModel> FacetErgebnisViewModels
        {
            get => _facetErgebnisViewModels;
            set
            {
                _facetErgebnisViewModels = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Der im Ralmeria-Katalog (Browser) gewählte Artikel; null, solange keiner gewählt ist.
        /// </summary>
        public RalmeriaArticleSelectionChangedEventArgs RalmeriaArticleSelection
        {
            get => _ralmeriaArticleSelection;
            set
            {
                _ralmeriaArticleSelection = value;
                RefreshRalmeriaCommand();
            }
        }

        /// <summary>
        /// Meldet die Auswahl im Ralmeria-Katalog neu, nachdem der Browser eine Seite geladen hat.
        /// </summary>
        public void RefreshRalmeriaCommand()
        {
            OnPropertyChanged(nameof(RalmeriaArticleSelection));
        }

        /// <summary>
        /// Ein Bauteil je Produktfolgengruppe.
        /// </summary>
        public IEnumerable<BauteilViewModel> BauteilViewModels => _bauteilViewModels;

        /// <summary>
        /// Das im Baum gewählte Bauteil oder die gewählte Produktfolge.
        /// </summary>
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(SelectedProduktFolgeViewModel));
                    OnPropertyChanged(nameof(SelectedBauteilViewModel));
                    OnPropertyChanged(nameof(SelectedArtikelViewModels));
                }
            }
        }

        public ProduktFolgeViewModel SelectedProduktFolgeViewModel => SelectedItem as ProduktFolgeViewModel;

        public BauteilViewModel SelectedBauteilViewModel => SelectedItem as BauteilViewModel ?? SelectedProduktFolgeViewModel?.BauteilViewModel;

        /// <summary>
        /// Die Artikel der gewählten Produktfolge.
        /// </summary>
        public ObservableCollection<ArtikelViewModel> SelectedArtikelViewModels => SelectedProduktFolgeViewModel?.ArtikelViewModels;

        /// <summary>
        /// Baut den Baum der Produktfolgengruppen aller Gewerke für die gewählten Derivate neu auf.
        /// </summary>
        public void Initialize()
        {
            var bauteilViewModels = new Dictionary<string, BauteilViewModel>();
            var gewerkeProGruppe = new Dictionary<string, List<IGewerk>>();
            foreach (var gewerk in _gewerke)
            {
                foreach (var gruppe in _produktfolgenGruppenRepository.GetProduktfolgenGruppen(gewerk.Id))
                {
                    if (gewerkeProGruppe.TryGetValue(gruppe.Id, out var gewerke))
                    {
                        gewerke.Add(gewerk);
                        continue;
                    }

                    gewerkeProGruppe.Add(gruppe.Id, gewerke = new List<IGewerk> { gewerk });
                    var bauteilViewModel = new BauteilViewModel(gruppe,
                        _produktfolgenGruppenInfoRepository?.TryGetDisplayname(gruppe.Id) ?? gruppe.Id, gruppe.Id, null, gewerke);
                    bauteilViewModel.AktiveProduktFolgeViewModels = new ObservableCollection<ProduktFolgeViewModel>(
                        gruppe.Produktfolgen.Where(IsSelectedDerivat).Select(p => CreateProduktFolgeViewModel(p, bauteilViewModel)));
                    bauteilViewModels.Add(gruppe.Id, bauteilViewModel);
                }
            }

            _bauteilViewModels = bauteilViewModels.Values.ToList();
            SelectedItem = null;
            OnPropertyChanged(nameof(BauteilViewModels));
            InitFacets?.Invoke();
        }

        private bool IsSelectedDerivat(Produktfolge produktfolge)
        {
            return produktfolge.Derivate == null ||
                   Derivat.GetDerivateIdsFromString(produktfolge.Derivate).Any(id => SelectedDerivates.Any(d => d.Id == id));
        }

        private ProduktFolgeViewModel CreateProduktFolgeViewModel(Produktfolge produktfolge, BauteilViewModel bauteilViewModel)
        {
            var produktFolgeViewModel = new ProduktFolgeViewModel(() => SaveProduktfolgenGruppe(bauteilViewModel.AktiveProduktfolgenGruppe, false))
            {
                Produktfolge = produktfolge,
                BauteilViewModel = bauteilViewModel
            };
            produktFolgeViewModel.ArtikelViewModels = new ObservableCollection<ArtikelViewModel>(
                produktfolge.Produkte.Select(item => CreateArtikelViewModel(item, produktFolgeViewModel)));
            return produktFolgeViewModel;
        }

        private ArtikelViewModel CreateArtikelViewModel(ProduktfolgeItem produktfolgeItem, ProduktFolgeViewModel produktFolgeViewModel)
        {
            return new ArtikelViewModel(produktfolgeItem, produktFolgeViewModel, this)
            {
                DatanormLink = produktfolgeItem.DatanormLink,
                Hersteller = produktfolgeItem.DatanormLink.HerstellerId
            };
        }

        /// <summary>
        /// Erzeugt den Artikel einer neuen Zeile der gewählten Produktfolge für die gewählten Derivate.
        /// </summary>
        public ArtikelViewModel AddAndCreateArtikelViewModel(DatanormLink datanormLink)
        {
            return CreateArtikelViewModel(new ProduktfolgeItem { DatanormLink = datanormLink, Derivate = SelectedDerivateIds, Bemerkung = "" },
                SelectedProduktFolgeViewModel);
        }

        /// <summary>
        /// Wie bei den Produktfolgen steht null für alle Derivate.
        /// </summary>
        private string SelectedDerivateIds => SelectedDerivates.Length == AvailableDerivate.Length ? null : string.Join(";", SelectedDerivates.Select(d => d.Id));

        /// <summary>
        /// Entfernt die Artikel aus ihren Produktfolgen und speichert.
        /// </summary>
        public void DeleteArtikelViewModels(IEnumerable<ArtikelViewModel> artikelViewModels)
        {
            foreach (var artikelViewModel in artikelViewModels.ToArray())
            {
                artikelViewModel.ProduktFolgeViewModel.ArtikelViewModels.Remove(artikelViewModel);
                artikelViewModel.ProduktFolgeViewModel.Produktfolge.Remove(artikelViewModel.ProduktfolgeItem);
                SaveProduktfolgenGruppe(artikelViewModel.ProduktFolgeViewModel.BauteilViewModel.AktiveProduktfolgenGruppe, false);
            }
        }

        public bool CanDeleteSelectedProduktFolge()
        {
            return SelectedProduktFolgeViewModel != null;
        }

        public void DeleteSelectedProduktFolge()
        {
            var produktFolgeViewModel = SelectedProduktFolgeViewModel;
            var bauteilViewModel = produktFolgeViewModel.BauteilViewModel;
            bauteilViewModel.AktiveProduktFolgeViewModels.Remove(produktFolgeViewModel);
            bauteilViewModel.AktiveProduktfolgenGruppe.Produktfolgen.Remove(produktFolgeViewModel.Produktfolge);
            SelectedItem = bauteilViewModel;
            SaveProduktfolgenGruppe(bauteilViewModel.AktiveProduktfolgenGruppe, true);
        }

        /// <summary>
        /// Der Name enthält mindestens ein Zeichen und ist in der Gruppe noch nicht vergeben.
        /// </summary>
        public bool CanRenameActiveProduktfolge(ProduktFolgeViewModel produktFolgeViewModel)
        {
            return !string.IsNullOrWhiteSpace(produktFolgeViewModel.DisplayName) &&
                   !produktFolgeViewModel.BauteilViewModel.AktiveProduktfolgenGruppe.Produktfolgen.Any(p =>
                       p != produktFolgeViewModel.Produktfolge && p.Name == produktFolgeViewModel.DisplayName);
        }

        /// <summary>
        /// Speichert die Gruppe über das Gewerk ihres Bauteils; nach einer geänderten Reihenfolge der
        /// Produktfolgen wird der Baum neu aufgebaut.
        /// </summary>
        public void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, bool reihenfolgeGeändert)
        {
            var gewerk = _bauteilViewModels.First(b => b.AktiveProduktfolgenGruppe == produktfolgenGruppe).AllowedGewerke.First();
            _produktfolgenGruppenRepository.SaveProduktfolgenGruppe(produktfolgenGruppe, gewerk.Id);
            if (reihenfolgeGeändert)
            {
                var produktfolge = SelectedProduktFolgeViewModel?.Produktfolge;
                Initialize();
                SelectedItem = _bauteilViewModels.SelectMany(b => b.AktiveProduktFolgeViewModels).FirstOrDefault(p => p.Produktfolge == produktfolge) ??
                               (object)_bauteilViewModels.FirstOrDefault(b => b.AktiveProduktfolgenGruppe == produktfolgenGruppe);
                // Der neu aufgebaute Baum zeigt die gespeicherte Gruppe wieder aufgeklappt.
                ExpandProduktfolgenGruppe?.Invoke(_bauteilViewModels.FirstOrDefault(b => b.AktiveProduktfolgenGruppe == produktfolgenGruppe));
            }
        }

        /// <summary>
        /// Kopiert die selektierten Artikel in die Zwischenablage.
        /// </summary>
        public void Copy()
        {
            ClipBoardService.Copy(GetSelectedArticleViewModels());
        }

        public bool CanPaste()
        {
            return SelectedProduktFolgeViewModel != null && ClipBoardService.ArticlesInClipBoard;
        }

        /// <summary>
        /// Fügt die Artikel der Zwischenablage in die gewählte Produktfolge ein.
        /// </summary>
        public void Paste()
        {
            InsertOrAppendArticles(ClipBoardService.TryGetClipBoardArticles());
        }

        /// <summary>
        /// Fügt die Artikel einer CSV-Datei in die gewählte Produktfolge ein, für deren Derivate.
        /// </summary>
        public void ImportCsv()
        {
            CsvDataExchangeService.ImportProduktfolgeFromCsv(InsertOrAppendArticles, SelectedProduktFolgeViewModel.Produktfolge.Derivate);
        }

        /// <summary>
        /// Speichert die Artikel der gewählten Produktfolge mit ihren Texten aus dem Materialstamm als CSV-Datei.
        /// </summary>
        public void ExportCsv()
        {
            CsvDataExchangeService.ExportProduktfolgeAsCsv(SelectedProduktFolgeViewModel?.Produktfolge, _getMaterialRepository());
        }

        /// <summary>
        /// Fügt die Artikel hinter dem letzten selektierten Artikel ein, ohne Selektion am Ende; schon
        /// enthaltene Artikel werden übergangen. Danach wird die Gruppe gespeichert.
        /// </summary>
        private void InsertOrAppendArticles(ProduktfolgeItem[] produktfolgeItems)
        {
            var produktFolgeViewModel = SelectedProduktFolgeViewModel;
            var artikelViewModels = produktFolgeViewModel.ArtikelViewModels;
            var index = artikelViewModels.IndexOf(GetSelectedArticleViewModels().LastOrDefault()) + 1;
            if (index == 0)
            {
                index = artikelViewModels.Count;
            }

            foreach (var produktfolgeItem in produktfolgeItems.Where(i => artikelViewModels.All(a => a.DatanormLink != i.DatanormLink)))
            {
                artikelViewModels.Insert(index++, CreateArtikelViewModel(produktfolgeItem, produktFolgeViewModel));
            }

            produktFolgeViewModel.Produktfolge.Produkte.Clear();
            produktFolgeViewModel.Produktfolge.Produkte.AddRange(artikelViewModels.Select(a => a.ProduktfolgeItem));
            SaveProduktfolgenGruppe(produktFolgeViewModel.BauteilViewModel.AktiveProduktfolgenGruppe, false);
        }
    }
}
