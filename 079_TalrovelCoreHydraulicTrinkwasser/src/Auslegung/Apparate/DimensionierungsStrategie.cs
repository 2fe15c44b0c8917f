/*
 * Abstract base for the appliance sizing strategies. It holds the product data source and the
 * sizing kind each subclass registers, and it declares the sizing entry point that the subclasses
 * implement. It also offers shared helpers for three jobs: listing candidate products of a product
 * series, computing an appliance's pressure loss without aborting on an out-of-range flow, and
 * mapping an appliance to the option category whose limits apply. Subclasses override that mapping
 * to pin one fixed category.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate
{
    public abstract class DimensionierungsStrategie
    {
        /// <summary>
        /// Set only by the two-argument constructor; with the parameterless one it stays null, so
        /// GetVerfügbareProdukte needs an instance built with product data.
        /// </summary>
        protected readonly IProductData ProductData;

        protected DimensionierungsStrategie()
        {
        }

        protected DimensionierungsStrategie(ApparateDimensionierungsArt apparateApparateDimensionierungsArt, IProductData productData)
        {
            ProductData = productData;
            ApparateDimensionierungsArt = apparateApparateDimensionierungsArt;
        }

        public ApparateDimensionierungsArt ApparateDimensionierungsArt { get; set; }

        public abstract void DimensioniereBauteil(Apparat apparat,
            Produktfolge produktfolge,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            TeilstreckenTyp teilstreckenTyp,
            Contracts.Options.Immutable.ApparateDimensionierungsOptionen optionen,
            Medium medium,
            Temperatur? fluidTemperatur);

        /// <summary>
        /// Returns null when the flow lies outside the product's range, so a caller can drop that
        /// candidate instead of aborting the whole sizing; any other exception still propagates.
        /// </summary>
        protected DruckVerlust? BerechneApparateDruckverlust(Volumenstrom auslegungsVolumenstrom, IApparat festwiderstand)
        {
            try
            {
                return festwiderstand.BerechneDruckverlust(auslegungsVolumenstrom);
            }
            catch (VolumenstromOutOfRangeException)
            {
                return null;
            }
        }

        public virtual IEnumerable<IArmatur> GetVerfügbareProdukte(Apparat bauteil, Produktfolge produktfolge)
        {
            // Candidates come from the component's own product lookup, restricted to IApparat
            // entries, over the technical data repository and the given product series.
            return bauteil.GetProdukte<IApparat>(ProductData.TechnischeDatenRepository, produktfolge);
        }

        /// <summary>
        /// Only the concrete type matters here; the section type is accepted so overrides can use
        /// it, but this implementation ignores it.
        /// </summary>
        public virtual ApparateTyp GetApparateTyp(ApparatBasis apparat, TeilstreckenTyp? teilstreckenTyp)
        {
            if (apparat is Enthärtungsanlage)
            {
                return ApparateTyp.Wasserenthärter;
            }
            return ApparateTyp.Sonstige;
        }
    }
}
