using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// Bundles the services and lookups that the section property-grid editors draw on, the base of
    /// the trades' section dependencies. Members marked TalrovelPropertyGridDependency are the ones
    /// offered to the editors.
    /// </summary>
    public abstract class TeilstreckenEigenschaftenDependencies : EigenschaftenDependencies
    {
        protected TeilstreckenEigenschaftenDependencies(
            IProductData productData,
            IManufacturerRepository manufacturerRepository,
            Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> getTeilstreckenTypSpezifischeOption,
            Func<IEnumerable<Teilstrecke>> alleTeilstreckenFactory,
            Action zeichnungsErfassungsAnforderung)
        {
            ProductData = productData;
            ManufacturerRepository = manufacturerRepository;
            GetTeilstreckenTypSpezifischeOption = getTeilstreckenTypSpezifischeOption;
            AlleTeilstreckenFactory = alleTeilstreckenFactory;
            ZeichnungsErfassungsAnforderung = zeichnungsErfassungsAnforderung;
        }

        [TalrovelPropertyGridDependency]
        public IProductData ProductData { get; }

        [TalrovelPropertyGridDependency]
        public IManufacturerRepository ManufacturerRepository { get; }

        [TalrovelPropertyGridDependency]
        public Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> GetTeilstreckenTypSpezifischeOption { get; }

        [TalrovelPropertyGridDependency]
        public Action ZeichnungsErfassungsAnforderung { get; }

        /// <summary>
        /// Reads all sections of the network anew on every call; the search dialog offers them.
        /// </summary>
        public Func<IEnumerable<Teilstrecke>> AlleTeilstreckenFactory { get; }

        public TeilstreckenPropertyGridEditedEventHandler TeilstreckenPropertyGridEditedEventHandler { get; set; }
    }
}
