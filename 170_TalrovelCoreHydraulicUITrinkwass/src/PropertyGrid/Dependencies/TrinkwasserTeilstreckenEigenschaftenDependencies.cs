/*
 * Extends the fluid Teilstrecken property-grid dependencies with one more entry: a factory for
 * TrinkwasserRohrfolgeProvider. The constructor passes productData, the manufacturer repository,
 * the per-type option lookup, the Teilstrecken list and zeichnungsErfassungsAnforderung to the
 * base, and keeps only the provider factory itself.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PropertyGrid.Dependencies
{
    public class TrinkwasserTeilstreckenEigenschaftenDependencies : FluidTeilstreckenEigenschaftenDependencies
    {
        /// <summary>
        /// This property has a public setter, unlike the get-only dependencies of the component
        /// class. The factory can therefore be replaced after construction, and each call uses
        /// whatever delegate is set at that time.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public Func<TrinkwasserRohrfolgeProvider> RohrfolgeProviderFactory { get; set; }

        /// <summary>
        /// productData arrives here as an instance, whereas the component dependencies receive it
        /// as a Func.
        /// </summary>
        public TrinkwasserTeilstreckenEigenschaftenDependencies(
            IProductData productData,
            IManufacturerRepository manufacturerRepository,
            Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> getTeilstreckenTypSpezifischeOption, 
            Func<IEnumerable<Teilstrecke>> alleTeilstreckenFactory, Func<TrinkwasserRohrfolgeProvider> rohrfolgeProviderFactory, Action zeichnungsErfassungsAnforderung) 
            : base(productData, manufacturerRepository, getTeilstreckenTypSpezifischeOption, alleTeilstreckenFactory, zeichnungsErfassungsAnforderung)
        {
            RohrfolgeProviderFactory = rohrfolgeProviderFactory;
        }
    }
}
