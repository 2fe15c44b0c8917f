/*
 * Builds the rows from the component repository, keeping only components whose product information
 * has a series group for this trade that the current product data knows. Series id and prefix come
 * from the document's repositories on LoadModel and from the manufacturer's default options on
 * reset, and SaveModel writes each row back by component id. Unlike the generic panel base it
 * edits row objects instead of a mapped copy; MigrateModel and CancelModel do nothing, so
 * cancelling just leaves the rows to be replaced by the next LoadModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Material.Model;
using IProduktfolgenGruppenRepository = Talrovel.Material.ProductSeries.Contracts.IProduktfolgenGruppenRepository;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung
{
    /// <summary>
    /// The options panel, shared by the trades, that assigns each symbol of the trade its active
    /// product series and prefix. The rows are edited here and written into the options in SaveModel.
    /// </summary>
    public class ProduktZuweisungsOptionenViewModel : ValidatableViewModel, IHydraulikOptionenEditorPanelViewModel
    {
        private readonly Func<IProductData> _productDataGetter;
        private readonly IAktiveProduktfolgenRepository _aktiveProduktfolgenRepository;
        private readonly IBauteilPrefixRepository _prefixRepository;
        private readonly DefaultHydraulicOptionen _defaultHydraulicOptionen;
        private readonly IGewerk _gewerk;
        /// <summary>
        /// Starts empty, so SaveModel before LoadModel writes nothing.
        /// </summary>
        private ObservableCollection<AktiveProduktfolgeViewModel> _aktiveProduktfolgen = new ObservableCollection<AktiveProduktfolgeViewModel>();
        private AktiveProduktfolgeViewModel _selectedProduktFolge;

        public ProduktZuweisungsOptionenViewModel(IDocumentDataRepository serviceRuleRepository, IComponentRepository bauteilRepository,
            Func<IProductData> productDataGetter, IProductInformationSourceRepository productInformationSourceRepository,
            IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository,
            IAktiveProduktfolgenRepository aktiveProduktfolgenRepository, IBauteilPrefixRepository prefixRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen, IGewerk gewerk, IOptionsChangedHandler optionsChangedHandler)
        {
            ServiceRuleRepository = serviceRuleRepository;
            BauteilRepository = bauteilRepository;
            _productDataGetter = productDataGetter;
            ProductInformationSourceRepository = productInformationSourceRepository;
            MaterialRepository = materialRepository;
            ManufacturerRepository = manufacturerRepository;
            _aktiveProduktfolgenRepository = aktiveProduktfolgenRepository;
            _prefixRepository = prefixRepository;
            _defaultHydraulicOptionen = defaultHydraulicOptionen;
            _gewerk = gewerk;
            OptionsChangedHandler = optionsChangedHandler;
            Category = Resources.OptionenViewModel_Allgemein;
            LocalizedName = Resources.OptionenViewModel_Herstellerkataloge;
        }

        public IDocumentDataRepository ServiceRuleRepository { get; }
        public IComponentRepository BauteilRepository { get; }
        /// <summary>
        /// Resolved through the getter on each read, so rows are built from the product data
        /// current at that moment.
        /// </summary>
        public IProductData ProductData => _productDataGetter();
        public IProductInformationSourceRepository ProductInformationSourceRepository { get; }
        public IMaterialRepository MaterialRepository { get; }
        public IManufacturerRepository ManufacturerRepository { get; }
        public IOptionsChangedHandler OptionsChangedHandler { get; }

        public string Category { get; }
        public string ContentHeader => Category + " - " + LocalizedName;
        public string LocalizedName { get; }
        /// <summary>
        /// Under the ordinal sort of the dialog, "A_..." comes before priorities such as
        /// "B_Validierung.01" or "E_Material.30", so this panel heads the tree.
        /// </summary>
        public string Priority => "A_Allgemein";
        public bool IstOptionalesPanel { get; set; }
        public OptionsDialogPanel OptionsDialogPanel => OptionsDialogPanel.Undefined;

        public ObservableCollection<AktiveProduktfolgeViewModel> AktiveProduktfolgen
        {
            get => _aktiveProduktfolgen;
            // The whole collection is replaced and announced, so the view rebinds instead of
            // tracking single changes.
            private set { _aktiveProduktfolgen = value; OnPropertyChanged(); }
        }

        public AktiveProduktfolgeViewModel SelectedProduktFolge
        {
            get => _selectedProduktFolge;
            set { _selectedProduktFolge = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// One row for each component that has a product series group in the trade, with the active
        /// series and prefix the repositories hold for its symbol (null where none is set).
        /// </summary>
        public static IEnumerable<AktiveProduktfolgeViewModel> CreateAktiveProduktfolgen(IGewerk gewerk, IComponentRepository bauteilRepository,
            IProduktfolgenGruppenRepository produktfolgenGruppenRepository, IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            IReadonlyBauteilPrefixRepository prefixRepository)
        {
            // A component is kept only if it has product information (the null-conditional
            // compared with true turns a missing one into false), its groups hold an entry for
            // this trade's id, and that group id resolves in the series group repository; the
            // group lookup runs only when the first test passed. Kept components are looked up by
            // their id as a string, sorted by name and materialized.
            return bauteilRepository.Components
                .Where(b => b.ComponentProductInformation?.GetGewerkProduktfolgenGruppen().TryGetValue(gewerk.Id, out var gruppe) == true
                            && produktfolgenGruppenRepository.TryGetProduktfolgenGruppe(gruppe.Id) != null)
                .Select(b => new AktiveProduktfolgeViewModel(b, gewerk.Id,
                    aktiveProduktfolgenRepository.GetAktiveProduktFolgeId(b.Id.ToString()),
                    prefixRepository.TryGetPrefix(b.Id.ToString())))
                .OrderBy(vm => vm.BauteilName)
                .ToList();
        }

        public void MigrateModel()
        {
        }

        public void LoadModel()
        {
            // Reads the values stored in the document.
            AktiveProduktfolgen = Create(_aktiveProduktfolgenRepository, _prefixRepository);
        }

        public void SaveModel()
        {
            // Writes every row, null values included; components without a row keep whatever the
            // repositories hold.
            foreach (var produktfolge in AktiveProduktfolgen)
            {
                _aktiveProduktfolgenRepository.SetAktiveProduktFolge(produktfolge.BauteilId, produktfolge.AktiveProduktFolgeId);
                _prefixRepository.SetPrefix(produktfolge.BauteilId, produktfolge.Prefix);
            }
        }

        public void CancelModel()
        {
        }

        /// <summary>
        /// The code has no defaults: every symbol loses its series and prefix. Otherwise those of
        /// the manufacturer's default options.
        /// </summary>
        public void ResetModel(bool resetToCodeDefaults)
        {
            // The default options serve as both read-only sources, and the rows are built anew
            // from them.
            if (!resetToCodeDefaults)
            {
                AktiveProduktfolgen = Create(_defaultHydraulicOptionen.Optionen, _defaultHydraulicOptionen.Optionen);
                return;
            }
            // Code-default reset keeps the rows and clears them in place; each setter notifies its
            // cell, and nothing reaches the repositories before SaveModel.
            foreach (var produktfolge in AktiveProduktfolgen)
            {
                produktfolge.AktiveProduktFolgeId = null;
                produktfolge.Prefix = null;
            }
        }

        private ObservableCollection<AktiveProduktfolgeViewModel> Create(IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository, IReadonlyBauteilPrefixRepository prefixRepository)
        {
            // The group repository is taken from the product data current at this call.
            return new ObservableCollection<AktiveProduktfolgeViewModel>(CreateAktiveProduktfolgen(_gewerk, BauteilRepository,
                ProductData.ProduktfolgenGruppenRepository, aktiveProduktfolgenRepository, prefixRepository));
        }
    }
}
