/*
 * Sizes filters like general appliances but always checks them against the filter pressure-loss
 * limit from the options, unless the appliance carries its own fixed limit. The design flow is
 * used exactly as passed in, without the water-demand substitution that softeners get. Candidates,
 * the fixed-series flag, flow, limit, medium and fluid temperature go to the appliance's sizing
 * call, whose result is stored. GetApparateTyp reports Filter for every appliance, so every
 * category lookup made through this strategy resolves to the filter settings.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate
{
    public class FilterDimensionierungsStrategie : DimensionierungsStrategie
    {
        /// <summary>
        /// Leaves ProductData null and the sizing kind at its default, so GetVerfügbareProdukte
        /// must not be reached through an instance built this way.
        /// </summary>
        public FilterDimensionierungsStrategie()
        {
        }
        
        public FilterDimensionierungsStrategie(IProductData productData) : base(ApparateDimensionierungsArt.FilterSpezifisch, productData)
        {
        }
        
        public override void DimensioniereBauteil(Apparat apparat,
            Produktfolge produktfolge,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            TeilstreckenTyp teilstreckenTyp,
            Contracts.Options.Immutable.ApparateDimensionierungsOptionen optionen,
            Medium medium,
            Temperatur? fluidTemperatur)
        {
            // A fixed maximum on the appliance always wins; the filter option is only the
            // fallback.
            var maximalZulässigerDruckverlust = apparat.Merkmale.FestgelegterMaxDruckverlust ?? optionen.GetMaximalerDruckerverlust(ApparateTyp.Filter);
            var produkt = apparat.DimensioniereApparatNachMaximalZulässigeDruckdifferenz(GetVerfügbareProdukte(apparat, produktfolge), produktfolge.IsFestgelegt, auslegungsVolumenstrom, maximalZulässigerDruckverlust, medium, fluidTemperatur);
            apparat.SetProdukt(produkt);
        }
        
        /// <summary>
        /// The argument is ignored: even a softener passed in is reported as Filter.
        /// </summary>
        public override ApparateTyp GetApparateTyp(ApparatBasis apparat, TeilstreckenTyp? teilstreckenTyp)
        {
            return ApparateTyp.Filter;
        }
    }
}
