/*
 * Picks and assigns a meter product for a water meter in a drinking-water pipe section.
 * DimensioniereBauteil first checks that the apparatus is a Wasserzähler. It then takes the
 * allowed pressure drop, using the meter's own fixed limit if set and otherwise the option for its
 * apparatus type. The meter then chooses from the meter products that GetVerfügbareProdukte
 * returns for the product line. The result is set on the meter, and an exception is thrown if
 * nothing fits.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;
using Wasserzähler = Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate.Wasserzähler;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate
{
    public class ZählerDimensionierungsStrategie : DimensionierungsStrategie
    {
        public ZählerDimensionierungsStrategie(IProductData productData)
            : base(ApparateDimensionierungsArt.ZählerSpezifisch, productData)
        {
        }

        public override void DimensioniereBauteil(
            Apparat apparat,
            Produktfolge produktfolge,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            TeilstreckenTyp teilstreckenTyp,
            ApparateDimensionierungsOptionen optionen,
            Medium medium,
            Temperatur? fluidTemperatur)
        {
            // Any other apparatus here means it was routed to the wrong strategy, so it fails as
            // an internal error rather than a user message.
            if (!(apparat is Wasserzähler wasserzähler))
            {
                throw new InvalidOperationException($"Interner Fehler in {nameof(ZählerDimensionierungsStrategie)}: '{apparat.GetType().Name}' ist kein '{typeof(Wasserzähler).Name}'.");
            }

            // The limit fixed on the meter always wins, and the options are consulted only when it
            // is null.
            var maximaleDruckdifferenz = wasserzähler.Merkmale.FestgelegterMaxDruckverlust ?? optionen.GetMaximalerDruckerverlust(
                GetApparateTyp(wasserzähler, teilstreckenTyp));

            // The cast gives null both when no product meets the limit and when the chosen product
            // is not a meter product, and the check below handles both.
            var produkt = wasserzähler.DimensioniereApparatNachMaximalZulässigeDruckdifferenz(GetVerfügbareProdukte(
                    wasserzähler,
                    produktfolge),
                produktfolge.IsFestgelegt,
                auslegungsVolumenstrom,
                maximaleDruckdifferenz,
                medium,
                fluidTemperatur) as IMessZähleinrichtung;

            if (produkt == null)
            {
                // The message names the meter by display name and object id so the user can find
                // it.
                throw new NoProduktFoundException(
                    DitaTextFactory.FehlendeMesseinrichtung(wasserzähler.DisplayName, wasserzähler.ObjectId), wasserzähler);
            }

            wasserzähler.SetProdukt(produkt);
        }

        public override IEnumerable<IArmatur> GetVerfügbareProdukte(Apparat bauteil, Produktfolge produktfolge)
        {
            return bauteil.GetProdukte<IMessZähleinrichtung>(ProductData.TechnischeDatenRepository, produktfolge);
        }

        public override ApparateTyp GetApparateTyp(ApparatBasis apparat, TeilstreckenTyp? teilstreckenTyp)
        {
            // A missing section type counts as drinking water, and every other section type maps
            // to Sonstige before the options lookup.
            return teilstreckenTyp == null || teilstreckenTyp.Value.IsTrinkwasser()
                ? ApparateTyp.HausZähler
                : ApparateTyp.Sonstige;
        }
    }
}
