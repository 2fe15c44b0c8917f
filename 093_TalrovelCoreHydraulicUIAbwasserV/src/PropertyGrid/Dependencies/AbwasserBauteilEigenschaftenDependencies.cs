/*
 * Collects the wastewater-specific options, repositories and the drainage-area tool view that the
 * component property grid needs, on top of the shared set handed to the base class. The
 * constructor forwards the shared arguments to the base and stores every extra argument as given,
 * with no null checks, in a get-only property marked with TalrovelPropertyGridDependency. All but
 * one of these properties are Func delegates, so the options and collections are fetched only when
 * a consumer invokes them and reflect whatever the delegate returns at that moment.
 * ShowEntwässerungsflächenToolView is held directly as an instance.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Data;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.PropertyGrid.Dependencies
{
    public class AbwasserBauteilEigenschaftenDependencies : BauteilEigenschaftenDependencies
    {
        /// <summary>
        /// Public, so code outside this class hierarchy can get the calculation options; each call
        /// runs the delegate again rather than returning a cached value.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public Func<AbwasserOptionen> GetAbwasserBerechnungsOptionsFunc { get; }

        /// <summary>
        /// Public accessor for the capturing options, evaluated on each invocation like the
        /// calculation options.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public Func<AbwasserErfassungsOptionen> GetAbwasserCapturingOptionsFunc { get; }

        /// <summary>
        /// Protected, so only derived classes can reach the simultaneity options; the delegate
        /// returns an ICollection, so whoever calls it can also modify that collection.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<ICollection<GleichzeitigkeitOptionen>> GetGleichzeitigkeitenRepositoryFunc { get; }

        /// <summary>
        /// Protected accessor for the runoff coefficient view models, again handed out as a
        /// modifiable ICollection.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<ICollection<AbflussbeiwertViewModel>> GetAbflussbeiwertRepositoryFunc { get; }

        /// <summary>
        /// Public accessors for roof areas and this one for open areas return IEnumerable, so
        /// callers can only enumerate what the delegate yields.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public Func<IEnumerable<Dachfläche>> GetDachflächenRepositoryFunc { get; }

        [TalrovelPropertyGridDependency]
        public Func<IEnumerable<Freifläche>> GetFreiflächenRepositoryFunc { get; }

        /// <summary>
        /// Protected accessors for the filtered picker data and the default value provider,
        /// resolved each time they are invoked.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IGefiltertesPickerDataRepository> GetPickerDataRepositoryFunc { get; }

        [TalrovelPropertyGridDependency]
        protected Func<IDefaultValueProvider> GetDefaultValueProviderFunc { get; }

        /// <summary>
        /// The only dependency stored as a direct reference rather than as a delegate, so it is
        /// fixed for the lifetime of this object.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected IShowEntwässerungsflächenToolView ShowEntwässerungsflächenToolView { get; }

        /// <summary>
        /// The wastewater arguments sit between the drawing-capture action and the product
        /// information source repository, and capturing options come before calculation options, so
        /// positional callers must keep exactly this order.
        /// </summary>
        public AbwasserBauteilEigenschaftenDependencies(
            Func<IProductData> productData,
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            Func<IEnumerable<Teilstrecke>> getAlleTeilstreckenFunc,
            Action zeichnungsErfassungsAnforderung,
            Func<AbwasserErfassungsOptionen> getAbwasserCapturingOptionsFunc,
            Func<AbwasserOptionen> getAbwasserBerechnungsOptionsFunc,
            Func<ICollection<GleichzeitigkeitOptionen>> getGleichzeitigkeitenRepositoryFunc,
            Func<ICollection<AbflussbeiwertViewModel>> getAbflussbeiwertRepositoryFunc,
            Func<IEnumerable<Dachfläche>> getDachflächenRepositoryFunc,
            Func<IEnumerable<Freifläche>> getFreiflächenRepositoryFunc,
            Func<IGefiltertesPickerDataRepository> getPickerDataRepositoryFunc,
            Func<IDefaultValueProvider> getDefaultValueProviderFunc,
            IProductInformationSourceRepository productInformationSourceRepository,
            IComponentRepository bauteilRepository,
            IShowEntwässerungsflächenToolView showEntwässerungsflächenToolView,
            IRaumRepository raumRepository)
            : base(productData, materialRepository, manufacturerRepository, aktiveProduktfolgenRepository,
                getAlleTeilstreckenFunc, zeichnungsErfassungsAnforderung, productInformationSourceRepository, bauteilRepository, raumRepository)
        {
            // Plain assignments only; a null argument is stored as is and shows up only when the
            // property is used.
            GetAbwasserCapturingOptionsFunc = getAbwasserCapturingOptionsFunc;
            GetAbwasserBerechnungsOptionsFunc = getAbwasserBerechnungsOptionsFunc;
            GetGleichzeitigkeitenRepositoryFunc = getGleichzeitigkeitenRepositoryFunc;
            GetAbflussbeiwertRepositoryFunc = getAbflussbeiwertRepositoryFunc;
            GetDachflächenRepositoryFunc = getDachflächenRepositoryFunc;
            GetFreiflächenRepositoryFunc = getFreiflächenRepositoryFunc;
            GetPickerDataRepositoryFunc = getPickerDataRepositoryFunc;
            GetDefaultValueProviderFunc = getDefaultValueProviderFunc;
            ShowEntwässerungsflächenToolView = showEntwässerungsflächenToolView;
        }
    }
}
