/*
 * Sizes a general appliance or water softener and stores the chosen product on it. The
 * pressure-loss limit is taken from the appliance's own fixed value if set, otherwise from the
 * options for the category that GetApparateTyp returns. For a softener, the design flow passed in
 * is replaced by the softener's water demand. The candidates from the product series, the
 * fixed-series flag, the flow, the limit, the medium and the fluid temperature then go to the
 * appliance's own sizing call, and its result is set as the product.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate
{
    public class ApparateDimensionierungsStrategie : DimensionierungsStrategie
    {
        /// <summary>
        /// Registers this strategy under the Apparate sizing kind and keeps the product data used
        /// later to list candidates.
        /// </summary>
        public ApparateDimensionierungsStrategie(IProductData productData)
            : base(ApparateDimensionierungsArt.ApparateSpezifisch, productData)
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
            // The base GetApparateTyp maps softeners to Enthärtungsanlage and everything else to
            // Apparate, so softeners get their own limit from the options unless a fixed limit is
            // set on the appliance.
            var maximalZulässigerDruckverlust = apparat.Merkmale.FestgelegterMaxDruckverlust ??
                                                optionen.GetMaximalerDruckerverlust(GetApparateTyp(apparat, teilstreckenTyp));
            var enthärter = apparat as Enthärtungsanlage;
            if (enthärter != null)
            {
                if (enthärter.Wasserbedarf == null)
                {
                    //Der Wasserbedarf ist nicht zwingend - ist keiner gesetzt, entsteht ein Durchfluss von 0 Liter pro Sekunde.
                    auslegungsVolumenstrom = Volumenstrom.Zero;
                } else
                {
                    // The flow of the section is discarded for softeners: a demand of 0.5 l/s is
                    // sized with 0.5 l/s whatever the pipe's design flow is.
                    auslegungsVolumenstrom = enthärter.Wasserbedarf.Value;
                }
            }
            var produkt = apparat.DimensioniereApparatNachMaximalZulässigeDruckdifferenz(GetVerfügbareProdukte(apparat, produktfolge), produktfolge.IsFestgelegt, auslegungsVolumenstrom, maximalZulässigerDruckverlust, medium, fluidTemperatur);
            apparat.SetProdukt(produkt);
        }
    }
}
