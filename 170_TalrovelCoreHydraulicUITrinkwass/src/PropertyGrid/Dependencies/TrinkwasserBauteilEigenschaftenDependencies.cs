/*
 * Bundles the services, option getters and callbacks that the component property grid needs on top
 * of what the fluid base class takes, and builds factories for the Nutzungseinheit and Nutzungsart
 * editor dialogs. The constructor passes the shared arguments to the base and stores the rest in
 * get-only properties marked with TalrovelPropertyGridDependency. It then sets up two dialog
 * factories as lambdas over the static Erzeuge methods. Those methods call the repository and
 * option factories only when a dialog is requested, so each dialog is built from the values
 * current at that moment. ZuViewModelHandler adapts the inherited edit handler to the delegate
 * type the editor view models expect.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Nutzungseinheiten;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PropertyGrid.Dependencies
{
    public class TrinkwasserBauteilEigenschaftenDependencies : FluidBauteilEigenschaftenDependencies
    {
        #region Properties

        /// <summary>
        /// Every dependency in this region is get-only and assigned once in the constructor. The
        /// Func-typed ones are invoked by consumers when needed, so each call returns whatever the
        /// delegate yields at that time rather than a value captured at construction.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public ITrinkwasserGalnerelAuslegung TrinkwasserKtsAuslegung { get; }

        [TalrovelPropertyGridDependency]
        public Func<IEinzelVerbraucher, IEnumerable<IPwcPwhEntnahmeFließweg>> GetVerbraucherFließwegeFunc { get; }

        [TalrovelPropertyGridDependency]
        internal Func<ApparateTyp, DruckVerlust> GetMaximalerApparatTypDruckverlustFunc { get; }

        [TalrovelPropertyGridDependency]
        internal Func<IEnumerable<DimensionierungsStrategie>> ApparateDimensionierungsStrategienGetter { get; }

        [TalrovelPropertyGridDependency]
        internal Func<TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; }

        [TalrovelPropertyGridDependency]
        public Func<HydrantenOptionen> HydrantenOptionenGetter { get; }

        [TalrovelPropertyGridDependency]
        internal Func<IGefiltertesPickerDataRepository> PickerDataRepositoryFactory { get; }

        [TalrovelPropertyGridDependency]
        internal Func<Druck> MindestVersorgungsDruckGetter { get; }

        /// <summary>
        /// The getter returns a nullable Wasserhärte, so consumers must handle the case where no
        /// value is returned.
        /// </summary>
        [TalrovelPropertyGridDependency]
        internal Func<Wasserhärte?> WasserhärteGetter { get; }

        [TalrovelPropertyGridDependency]
        internal Func<bool> MindestversorgungsdruckNachRegelnDerDruckerhöhungErmittelnGetter { get; }

        [TalrovelPropertyGridDependency]
        internal Func<TrinkwasserValidierungsOptionen> ValidationOptionsGetter { get; }

        [TalrovelPropertyGridDependency]
        internal Func<ICollection<NutzungsartViewModel>> NutzungsartenRepositoryFactory { get; }

        [TalrovelPropertyGridDependency]
        internal Func<ICollection<NutzungseinheitViewModel>> NutzungseinheitenRepositoryFactory { get; }

        [TalrovelPropertyGridDependency]
        internal Func<IDefaultValueProvider> DefaultValueProviderFactory { get; }

        [TalrovelPropertyGridDependency]
        internal Func<string> DefaultNutzungsartIdGetter { get; }

        [TalrovelPropertyGridDependency]
        internal Func<IDocumentDataRepository> ServiceRuleRepositoryFactory { get; }

        [TalrovelPropertyGridDependency]
        internal Func<DefaultHydraulicOptionen> DefaultHydraulicOptionenFactory { get; }

        /// <summary>
        /// Unlike its neighbours, this is a repository instance held directly rather than a
        /// factory, so every consumer uses the one object passed to the constructor.
        /// </summary>
        [TalrovelPropertyGridDependency]
        internal INormVolumenstromRepository NormVolumenstromRepository { get; }
        /// <summary>
        /// These two dialog factories are not constructor parameters; the constructor builds them
        /// from the other dependencies. The Nutzungseinheit factory is protected, while the
        /// Nutzungsart one below is public.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IObservableRepositoryEditorDialog<NutzungseinheitViewModel>> NutzungseinheitSelectionDialogFactory { get; }
        [TalrovelPropertyGridDependency]
        public Func<IObservableRepositoryEditorDialog<NutzungsartViewModel>> NutzungsartSelectionDialogFactory { get; }
        #endregion
        /// <summary>
        /// Nine of the arguments go straight to the base constructor. onHydraulikOptionenChanged is
        /// stored in no property; it is only captured by the Nutzungseinheit dialog factory lambda
        /// below.
        /// </summary>
        public TrinkwasserBauteilEigenschaftenDependencies(
            Func<IProductData> productData,
            ITrinkwasserGalnerelAuslegung trinkwasserKtsAuslegung,
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            Func<IEnumerable<Teilstrecke>> getAlleTeilstreckenFunc,
            Func<IEinzelVerbraucher, IEnumerable<IPwcPwhEntnahmeFließweg>> getVerbraucherFließwegeFunc,
            Action zeichnungsErfassungsAnforderung,
            Action onHydraulikOptionenChanged,
            Func<ApparateTyp, DruckVerlust> getMaximalerApparatTypDruckverlustFunc,
            Func<IEnumerable<DimensionierungsStrategie>> apparateDimensionierungsStrategienGetter,
            Func<TrinkwasserDimensionierungsOptionen> dimensioningOptionsGetter,
            Func<HydrantenOptionen> hydrantenOptionenGetter,
            Func<IGefiltertesPickerDataRepository> pickerDataRepositoryFactory,
            Func<Druck> mindestVersorgungsDruckGetter,
            Func<Wasserhärte?> wasserhärteGetter,
            Func<bool> mindestversorgungsdruckNachRegelnDerDruckerhöhungErmittelnGetter,
            Func<TrinkwasserValidierungsOptionen> validationOptionsGetter,
            Func<ICollection<NutzungsartViewModel>> nutzungsartenRepositoryFactory,
            Func<ICollection<NutzungseinheitViewModel>> nutzungseinheitenRepositoryFactory,
            Func<IDefaultValueProvider> defaultValueProviderFactory,
            Func<string> defaultNutzungsartIdGetter,
            Func<IDocumentDataRepository> serviceRuleRepositoryFactory,
            Func<DefaultHydraulicOptionen> defaultHydraulicOptionenFactory,
            IProductInformationSourceRepository productInformationSourceRepository,
            IComponentRepository bauteilRepository,
            INormVolumenstromRepository normVolumenstromRepository,
            IRaumRepository raumRepository) :
            base(productData, materialRepository, manufacturerRepository,
                aktiveProduktfolgenRepository, getAlleTeilstreckenFunc,
                zeichnungsErfassungsAnforderung, productInformationSourceRepository, bauteilRepository, raumRepository)
        {
            TrinkwasserKtsAuslegung = trinkwasserKtsAuslegung;
            GetVerbraucherFließwegeFunc = getVerbraucherFließwegeFunc;
            GetMaximalerApparatTypDruckverlustFunc = getMaximalerApparatTypDruckverlustFunc;
            ApparateDimensionierungsStrategienGetter = apparateDimensionierungsStrategienGetter;
            DimensioningOptionsGetter = dimensioningOptionsGetter;
            HydrantenOptionenGetter = hydrantenOptionenGetter;
            PickerDataRepositoryFactory = pickerDataRepositoryFactory;
            MindestVersorgungsDruckGetter = mindestVersorgungsDruckGetter;
            WasserhärteGetter = wasserhärteGetter;
            MindestversorgungsdruckNachRegelnDerDruckerhöhungErmittelnGetter = mindestversorgungsdruckNachRegelnDerDruckerhöhungErmittelnGetter;
            ValidationOptionsGetter = validationOptionsGetter;
            NutzungsartenRepositoryFactory = nutzungsartenRepositoryFactory;
            NutzungseinheitenRepositoryFactory = nutzungseinheitenRepositoryFactory;
            DefaultValueProviderFactory = defaultValueProviderFactory;
            DefaultNutzungsartIdGetter = defaultNutzungsartIdGetter;
            ServiceRuleRepositoryFactory = serviceRuleRepositoryFactory;
            DefaultHydraulicOptionenFactory = defaultHydraulicOptionenFactory;
            NormVolumenstromRepository = normVolumenstromRepository;

            // The lambda reads NutzungseinheitenRepositoryFactory, GetAlleBauteileFunc and the
            // inherited BauteilePropertyGridEditedEventHandler each time it runs. A handler
            // assigned after construction is therefore still used. If the handler is null at that
            // moment, the editor receives null.
            NutzungseinheitSelectionDialogFactory = () => ErzeugeNutzungseinheitenEditorDialog(NutzungseinheitenRepositoryFactory,
                onHydraulikOptionenChanged, GetAlleBauteileFunc, ZuViewModelHandler(BauteilePropertyGridEditedEventHandler));

            // This follows the same pattern as the factory above, but passes the service-rule and
            // default-options factories instead of the options-changed callback.
            NutzungsartSelectionDialogFactory = () => ErzeugeNutzungsartenEditorDialog(NutzungsartenRepositoryFactory,
                GetAlleBauteileFunc,
                ServiceRuleRepositoryFactory, DefaultHydraulicOptionenFactory, ZuViewModelHandler(BauteilePropertyGridEditedEventHandler));


        }
        /// <summary>
        /// The inherited handler is 224's delegate; the editor view models raise 073's of the same form (same event args).
        /// </summary>
        private static BauteilePropertyGridEditedEventHandler ZuViewModelHandler(
            Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile.BauteilePropertyGridEditedEventHandler handler)
        {
            // A null handler is returned as null rather than wrapped, so the editor sees no
            // handler at all instead of a wrapper that would fail when invoked.
            if (handler == null) return null;
            // The parameter's fully qualified type and the return type are distinct delegate
            // types. Delegates are not convertible to each other even when their signatures match,
            // so the call is forwarded through a new lambda of the target type.
            return (sender, args) => handler(sender, args);
        }

        public const string NutzungsartPropertyName = "Nutzungsart";
        public const string NutzungseinheitPropertyName = "Nutzungseinheit";

        /// <summary>
        /// Calls nutzungseinheitenRepositoryFactory exactly once, while building the view model, so
        /// the editor works on the collection returned by that call. The other arguments are passed
        /// through unchanged.
        /// </summary>
        public static NutzungseinheitenEditorDialog ErzeugeNutzungseinheitenEditorDialog(
            Func<ICollection<NutzungseinheitViewModel>> nutzungseinheitenRepositoryFactory,
            Action onHydraulikOptionenChanged,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
        {
            // This local function is handed to the view model as a delegate. Each time the editor
            // invokes it, a fresh DialogViewer is created with its own view and view-model
            // factories.
            DialogViewer<NeueNutzungseinheitDialogViewModel, NeueNutzungseinheitDialog> NeueNutzungsEinheitDialogFactory()
            {
                return new DialogViewer<NeueNutzungseinheitDialogViewModel, NeueNutzungseinheitDialog>(
                () => new NeueNutzungseinheitDialog(),
                () => new NeueNutzungseinheitDialogViewModel());
            }
            var result = new NutzungseinheitenEditorDialog(
                new NutzungseinheitenEditorViewModel(
                        nutzungseinheitenRepositoryFactory(),
                        NeueNutzungsEinheitDialogFactory,
                        getAlleBauteileFunc,
                        onHydraulikOptionenChanged,
                        bauteilePropertyGridEditedEventHandler
                    )
                );
            return result;
        }

        /// <summary>
        /// Invokes all three factories eagerly, in argument order, when the dialog is built. It
        /// then wraps the resulting editor view model first in a NutzungsartenEditorDialogViewModel
        /// and then in the dialog.
        /// </summary>
        static NutzungsartenEditorDialog ErzeugeNutzungsartenEditorDialog(
            Func<ICollection<NutzungsartViewModel>> nutzungsartenRepositoryFactory,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            Func<IDocumentDataRepository> serviceRuleRepositoryFactory,
            Func<DefaultHydraulicOptionen> defaultHydraulicOptionenFactory,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
        {
            return new NutzungsartenEditorDialog(
                new NutzungsartenEditorDialogViewModel(
                    ErzeugeNutzungsartenEditorViewModel(nutzungsartenRepositoryFactory(),
                        getAlleBauteileFunc, serviceRuleRepositoryFactory(), defaultHydraulicOptionenFactory(), bauteilePropertyGridEditedEventHandler)
                        ));
        }

        /// <summary>
        /// Public and static, so an editor view model can be built from values that are already
        /// resolved, without a dependencies instance. It creates two dialog viewers and passes
        /// them, together with the inputs, to NutzungsartenEditorViewModel.Create.
        /// </summary>
        public static NutzungsartenEditorViewModel ErzeugeNutzungsartenEditorViewModel(
                    ICollection<NutzungsartViewModel> nutzungsartenRepository,
                    Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc, IDocumentDataRepository serviceRuleRepository,
                    DefaultHydraulicOptionen defaultHydraulicOptionen, BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
        {
            // Only a view factory is supplied to this viewer, unlike the viewer in
            // ErzeugeNutzungseinheitenEditorDialog, which also receives a view-model factory.
            var nutzungsartNachDinEditorDialogFactory = new DialogViewer<NutzungsartNachDinEditorViewModel, NutzungsartNachDinEditorDialog>(
                () => new NutzungsartNachDinEditorDialog());

            var lineareNutzungsartenEditorDialogFactory = new DialogViewer<LineareNutzungsartEditorViewModel, LineareNutzungsartEditorDialog>(

                        () => new LineareNutzungsartEditorDialog());

            return NutzungsartenEditorViewModel.Create(nutzungsartenRepository,
                getAlleBauteileFunc,
                serviceRuleRepository,
                defaultHydraulicOptionen,
                nutzungsartNachDinEditorDialogFactory,
                lineareNutzungsartenEditorDialogFactory,
                bauteilePropertyGridEditedEventHandler
                );
        }
    }
}
