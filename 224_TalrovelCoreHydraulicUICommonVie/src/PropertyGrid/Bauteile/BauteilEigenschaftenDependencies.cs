/*
 * Supplies the component property-grid editors with repositories, the current product data,
 * factories for product-assignment rules, the ID editor dialog and lookups over the pipe network's
 * Teilstrecken. The constructor wires every member once. The Teilstrecke and component lookups
 * read the network live through the supplied function. The Einbauteil-to-Teilstrecke map, by
 * contrast, is cached on first use and dropped by OnUpdateTeilstreckenModell. Concrete subclasses
 * create the instance, and the property-grid control later stores its edit handler in
 * BauteilePropertyGridEditedEventHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.ProduktZuweisung;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile
{
    /// <summary>
    /// Bundles the services and lookups that the component property-grid editors draw on. Members
    /// marked TalrovelPropertyGridDependency are the ones offered to the editors.
    /// </summary>
    public abstract class BauteilEigenschaftenDependencies : EigenschaftenDependencies, IBauteilEditorViewModelDependencies
    {
        /// <summary>
        /// Kept as a function rather than a value, so the rules, the product selection service and
        /// ProductData all see whatever product data the function returns at the moment they ask.
        /// </summary>
        private readonly Func<IProductData> _productData;
        /// <summary>
        /// Cache mapping each installed component to the Teilstrecke that contains it; null means
        /// it has not been built yet or has been invalidated.
        /// </summary>
        private Dictionary<Einbauteil, Teilstrecke> _einbauteilTeilstreckenDictionary;

        protected BauteilEigenschaftenDependencies(
            Func<IProductData> productData,
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            Func<IEnumerable<Teilstrecke>> getAlleTeilstreckenFunc,
            Action zeichnungsErfassungsAnforderung,
            IProductInformationSourceRepository productInformationSourceRepository,
            IComponentRepository bauteilRepository,
            IRaumRepository raumRepository)
        {
            _productData = productData;
            MaterialRepository = materialRepository;
            ManufacturerRepository = manufacturerRepository;
            AktiveProduktfolgenRepository = aktiveProduktfolgenRepository;
            ZeichnungsErfassungsAnforderung = zeichnungsErfassungsAnforderung;
            ProductInformationSourceRepository = productInformationSourceRepository;
            RaumRepository = raumRepository;
            GetAlleTeilstreckenFunc = getAlleTeilstreckenFunc;
            // Derived from the same Teilstrecken function, so component lists reflect the network
            // at the time they are requested rather than at construction.
            GetAlleBauteileFunc = CreateGetAlleBauteileFunc(getAlleTeilstreckenFunc);
            TryGetTeilstreckeVonEinbauteil = TryGetTeilstrecke;
            // Each call builds a fresh rule object from a new pre-assignment rule and a new
            // assigned-product validation rule, and both read product data through _productData.
            BauteilProduktVorabZuweisungUndValidierungsRegelFactory = () => new BauteilProduktVorabZuweisungUndValidierungsRegel(
                new BauteilProduktVorabZuweisungsRegel(_productData), new BauteilProduktZugewiesenValidierungsRegel(_productData), zeichnungsErfassungsAnforderung);
            // The view model receives GetAlleBauteileFunc itself rather than a list, so the ID
            // editor sees the components present when it runs.
            BauteilIdEditorViewer = new DialogViewer<BauteilIdEditorViewModel, BauteilIdEditorDialog>(
                () => new BauteilIdEditorDialog(), 
                () => new BauteilIdEditorViewModel(GetAlleBauteileFunc));
            //Die Zuweisung muss am Ende des Constructors sein, da diese auf die oberhalb erzeugten Objekte zugreift
            ProduktAuswahlService = new ProduktAuswahlService(MaterialRepository, ManufacturerRepository, 
                _productData, ProductInformationSourceRepository, bauteilRepository); 

        }

        [TalrovelPropertyGridDependency]
        public IReadOnlyAktiveProduktfolgenRepository AktiveProduktfolgenRepository { get; }

        [TalrovelPropertyGridDependency]
        public IManufacturerRepository ManufacturerRepository { get; }

        [TalrovelPropertyGridDependency]
        public IMaterialRepository MaterialRepository { get; }

        /// <summary>
        /// Invokes the function on every read, so two reads may return different instances if the
        /// source changes in between.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public IProductData ProductData => _productData();

        public IProductInformationSourceRepository ProductInformationSourceRepository { get; }

        [TalrovelPropertyGridDependency]
        public IProduktAuswahlService ProduktAuswahlService { get; }

        [TalrovelPropertyGridDependency]
        public IRaumRepository RaumRepository { get; }

        [TalrovelPropertyGridDependency]
        public Action ZeichnungsErfassungsAnforderung { get; }

        /// <summary>
        /// Settable after construction; BauteilePropertyGridControl assigns its event-raising
        /// method here when these dependencies are attached to it.
        /// </summary>
        public BauteilePropertyGridEditedEventHandler BauteilePropertyGridEditedEventHandler { get; set; }

        #region Protected -Elemente

        [TalrovelPropertyGridDependency]
        protected IDialogViewer<BauteilIdEditorViewModel> BauteilIdEditorViewer { get; }

        [TalrovelPropertyGridDependency]
        protected Func<BauteilProduktVorabZuweisungUndValidierungsRegel> BauteilProduktVorabZuweisungUndValidierungsRegelFactory { get; }

        [TalrovelPropertyGridDependency]
        protected Func<IEnumerable<Teilstrecke>> GetAlleTeilstreckenFunc { get; }

        [TalrovelPropertyGridDependency]
        protected Func<Einbauteil, Teilstrecke> TryGetTeilstreckeVonEinbauteil { get; }

        #endregion Protected -Elemente

        #region Internal -Elemente

        internal protected Func<IEnumerable<IRohrnetzBauteil>> GetAlleBauteileFunc { get; }

        #endregion Internal -Elemente

        #region Statische Methoden

        /// <summary>
        /// Returns a deferred query: nothing is enumerated until the returned function is called
        /// and its result iterated, and each call walks all Teilstrecken again. Distinct removes
        /// components that appear in several Teilstrecken, using the component type's equality; for
        /// example, Teilstrecken A {p1, p2} and B {p2, p3} yield p1, p2, p3.
        /// </summary>
        public static Func<IEnumerable<IRohrnetzBauteil>> CreateGetAlleBauteileFunc(Func<IEnumerable<Teilstrecke>> getAlleTeilstreckenFunc)
        {
            return () =>
                getAlleTeilstreckenFunc()
                    .SelectMany(ts => ts.Bauteile)
                    .Distinct();
        }

        #endregion Statische Methoden

        #region Public -Methoden

        /// <summary>
        /// Call this after the Teilstrecken model changes, so the next lookup rebuilds the map
        /// instead of answering from the old one.
        /// </summary>
        public void OnUpdateTeilstreckenModell()
        {
            _einbauteilTeilstreckenDictionary = null;
        }

        #endregion Public -Methoden

        #region Private -Methoden

        /// <summary>
        /// Builds the complete map in a local variable before storing it, so an exception during
        /// the walk leaves the field null and the next lookup retries.
        /// </summary>
        private void BerechneEinbauteilTeilstreckenDictionary()
        {
            var dictionary = new Dictionary<Einbauteil, Teilstrecke>();
            foreach (var ts in GetAlleTeilstreckenFunc())
            {
                foreach (var einbauteil in ts.Einbauteile)
                {
                    // Add throws ArgumentException if the same Einbauteil is listed in two
                    // Teilstrecken, so each Einbauteil must belong to at most one Teilstrecke.
                    dictionary.Add(einbauteil, ts);
                }
            }
            _einbauteilTeilstreckenDictionary = dictionary;
        }

        /// <summary>
        /// Builds the map on first use after construction or invalidation, then answers from it. An
        /// Einbauteil found in no Teilstrecke gives null; for example, with A {e1, e2} and B {e3},
        /// e3 gives B and an unlisted e4 gives null.
        /// </summary>
        private Teilstrecke TryGetTeilstrecke(Einbauteil einbauteil)
        {
            if (_einbauteilTeilstreckenDictionary == null)
            {
                BerechneEinbauteilTeilstreckenDictionary();
            }

            return _einbauteilTeilstreckenDictionary.TryGetValue(einbauteil, out var ts) ? ts : null;
        }

        #endregion Private -Methoden
    }
}
