/*
 * Builds every option panel and editor view model for the potable water options dialogs from one
 * shared options view model and one set of defaults, and exposes them as properties.
 * CreateViewModels must be called first, and until then every property is null. It converts the
 * editable options into an immutable form to create the pipe-sequence provider and collects the
 * network components once. It then hands the same options object and defaults to each panel
 * constructor. The pipe-series and section editors read the provider through lambdas, and the
 * section settings dialog is built only when its lambda is invoked.
 */
using System;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Products;
using ProbenahmeOptionenPanelViewModel = Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.ProbenahmeOptionenPanelViewModel;
using BauteilEigenschaftenOptionenViewModel = Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.BauteilEigenschaftenOptionenViewModel;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    /// <summary>
    /// Holds no state besides the properties below, and each call to CreateViewModels reassigns
    /// every one of them with new instances.
    /// </summary>
    public class PotableWaterOptionsViewModelFactory
    {
        public DefaultHydraulicOptionen DefaultOptionen { get; private set; }

        /// <summary>
        /// Created from the converted options in CreateViewModels. The pipe-series and section
        /// editors read it through lambdas, so they get whatever value this property holds at the
        /// moment they call.
        /// </summary>
        public IRohrfolgeProvider TrinkwasserRohrfolgeProvider { get; private set; }

        public NutzungsartenEditorOptionenPanelViewModel NutzungsartenEditorOptionenPanelViewModel { get; private set; }

        public ApparateDimensionierungsOptionenPanelViewModel ApparateDimensionierungsOptionenViewModel { get; private set; }

        public HydrantenOptionenPanelViewModel HydrantenOptionenPanelViewModel { get; private set; }

        public DruckerhöhungsOptionenViewModel DruckerhöhungsOptionenViewModel { get; private set; }

        public TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel
            TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel { get; private set; }

        public ZirkulationsOptionenEditorPanelViewModel ZirkulationsOptionenEditorPanelViewModel { get; private set; }

        public BauteilEigenschaftenOptionenViewModel BauteilEigenschaftenOptionenViewModel { get; private set; }

        public MaterialOptionenViewModel MaterialOptionenViewModel { get; private set; }

        public MindestdruckOptionenEditorPanelViewModel MindestdruckOptionenEditorPanelViewModel { get; private set; }

        public BerechnungsDurchflussOptionenEditorPanelViewModel BerechnungsDurchflussOptionenEditorPanelViewModel
        {
            get;
            private set;
        }

        public StagnationsValidierungsOptionenViewModel StagnationsValidierungsOptionenViewModel { get; private set; }

        public ProbenahmeOptionenPanelViewModel ProbenahmeOptionenPanelViewModel { get; private set; }
        public TrinkwasserRohrreihenEditorViewModel TrinkwasserRohrreihenEditorViewModel { get; private set; }

        public TrinkwasserTeilstreckenOptionenEditorViewModel TrinkwasserTeilstreckenOptionenEditorViewModel
        {
            get;
            private set;
        }

        public SimulationOptionenPanelViewModel SimulationOptionsViewModel { get; private set; }

        public void CreateViewModels(TrinkwasserOptionenViewModel optionen,
            IProductData productData,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
            TeilstreckenModell teilstreckenModell,
            DefaultHydraulicOptionen defaultTrinkwasserOptionen,
            IOptionsChangedHandler optionsChangedHandler,
            IManufacturerRepository manufacturerRepository,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler,
            IMaterialRepository materialRepository)
        {
            // One mapper instance is shared by the section editor and by every section settings
            // dialog that editor opens.
            var rohrfolgenMapper = new TrinkwasserTeilstreckenTypToBauteilIdMapper();

            // The provider factory receives the converted immutable options rather than the
            // editable view model.
            var opt = TrinkwasserOptionenViewModelToOptionenConverter.Convert(optionen);
            TrinkwasserRohrfolgeProvider = RohrOptionsFactory.CreateRohrFolgeProvider<TrinkwasserRohrfolgeProvider>(
                productData, opt);

            // Must be set before the panel constructors below, which all receive DefaultOptionen.
            // Moving it later would hand them the previous value, which is null on the first call.
            DefaultOptionen = defaultTrinkwasserOptionen;

            // Created here only for the pressure boosting panel, and no other view model receives
            // it.
            var entnahmeFließwegOptionenViewModel = new EntnahmeFließwegOptionenViewModel();

            // Collected once, and Distinct keeps a component shared by several sections only once,
            // so two sections sharing one tee give that tee a single entry. A null section model
            // yields an empty array. The usage type panel gets this array through a lambda, so
            // sections changed later are not reflected in it.
            IRohrnetzBauteil[] bauteile = teilstreckenModell
                ?.AlleTeilstrecken.SelectMany(t => t.Bauteile)
                .Distinct()
                .ToArray() ?? Array.Empty<IRohrnetzBauteil>();
            // Gets its own new DIN and linear usage type dialog viewers. The wizard creates a
            // separate pair through the same public methods.
            NutzungsartenEditorOptionenPanelViewModel = new NutzungsartenEditorOptionenPanelViewModel(
                optionen.Nutzungsarten, optionen, DefaultOptionen, () => bauteile,
                CreateNutzungsartenDialog(), CreateLineareNutzungsartDialog(), bauteilePropertyGridEditedEventHandler);

            ApparateDimensionierungsOptionenViewModel =
                new ApparateDimensionierungsOptionenPanelViewModel(optionen, DefaultOptionen);

            HydrantenOptionenPanelViewModel = new HydrantenOptionenPanelViewModel(optionen, DefaultOptionen);

            DruckerhöhungsOptionenViewModel =
                new DruckerhöhungsOptionenViewModel(entnahmeFließwegOptionenViewModel, optionen, DefaultOptionen);

            TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel =
                new TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel(optionen, DefaultOptionen);
            ZirkulationsOptionenEditorPanelViewModel = new ZirkulationsOptionenEditorPanelViewModel(optionen, DefaultOptionen);

            // Among the panels built here, only the material panel receives the options-changed
            // handler.
            MaterialOptionenViewModel = new MaterialOptionenViewModel(optionen, DefaultOptionen, optionsChangedHandler);

            // The lambda returns the same captured repository instance on every call.
            BauteilEigenschaftenOptionenViewModel = new BauteilEigenschaftenOptionenViewModel(optionen,
                () => gefiltertesPickerDataRepository, DefaultOptionen);

            MindestdruckOptionenEditorPanelViewModel = new MindestdruckOptionenEditorPanelViewModel(optionen, DefaultOptionen);
            BerechnungsDurchflussOptionenEditorPanelViewModel =
                new BerechnungsDurchflussOptionenEditorPanelViewModel(optionen, DefaultOptionen);
            StagnationsValidierungsOptionenViewModel = new StagnationsValidierungsOptionenViewModel(optionen, DefaultOptionen);
            ProbenahmeOptionenPanelViewModel = new ProbenahmeOptionenPanelViewModel(optionen, DefaultOptionen);

            // The options view model fills two constructor parameters here, as it also does in the
            // section editor below.
            TrinkwasserRohrreihenEditorViewModel = new TrinkwasserRohrreihenEditorViewModel(optionen, optionen, productData,
                () => TrinkwasserRohrfolgeProvider, DefaultOptionen, materialRepository);
            // The last argument is a factory, so each invocation builds a new settings dialog
            // using the provider that the property holds at that moment.
            TrinkwasserTeilstreckenOptionenEditorViewModel = new TrinkwasserTeilstreckenOptionenEditorViewModel(optionen,
                DefaultOptionen, () => TrinkwasserRohrfolgeProvider, optionen, productData,
                rohrfolgenMapper,
                Hydraulic.Trinkwasser.Contracts.TrinkwasserGewerk.Gewerk,
                () => CreateTeilstreckenEinstellDialog(productData, TrinkwasserRohrfolgeProvider, rohrfolgenMapper, manufacturerRepository));
            SimulationOptionsViewModel = new SimulationOptionenPanelViewModel(optionen, DefaultOptionen);
        }

        /// <summary>
        /// Wraps a section settings view model and an insulation selection view model in the fluid
        /// section settings dialog view.
        /// </summary>
        private FluidTeilstreckenOptionenEinstellungsDialog CreateTeilstreckenEinstellDialog(
            IProductData productData,
            IRohrfolgeProvider trinkwasserRohrfolgeProvider,
            TrinkwasserTeilstreckenTypToBauteilIdMapper trinkwasserTeilstreckenTypToBauteilIdMapper, IManufacturerRepository manufacturerRepository)
        {
            // Captures the provider parameter, which is fixed when this method runs, rather than
            // reading the property later.
            var vm = new TeilstreckenOptionenEinstellungsDialogViewModel(() => trinkwasserRohrfolgeProvider, trinkwasserTeilstreckenTypToBauteilIdMapper,  productData, manufacturerRepository);

            // Created once per dialog, and the lambda below returns this same instance every time
            // it is called.
            var vmDämmstoffAuswahlDialogViewModel = new Hydraulic.UI.Common.ViewModels.Dialogs.DämmstoffAuswahlDialogViewModel(productData);

            return new FluidTeilstreckenOptionenEinstellungsDialog(vm, () => vmDämmstoffAuswahlDialogViewModel);
        }

        /// <summary>
        /// Each call returns a new viewer, and the window itself is created through the lambda
        /// rather than here.
        /// </summary>
        public IDialogViewer<NutzungsartNachDinEditorViewModel> CreateNutzungsartenDialog()
        {
            return new DialogViewer<NutzungsartNachDinEditorViewModel, NutzungsartNachDinEditorDialog>(() => new NutzungsartNachDinEditorDialog());
        }

        public IDialogViewer<LineareNutzungsartEditorViewModel> CreateLineareNutzungsartDialog()
        {
            return new DialogViewer<LineareNutzungsartEditorViewModel, LineareNutzungsartEditorDialog>(() => new LineareNutzungsartEditorDialog());
        }
    }
}
