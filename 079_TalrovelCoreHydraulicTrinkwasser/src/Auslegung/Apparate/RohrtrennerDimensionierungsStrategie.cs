/*
 * Sizes pipe separators against two limits at once: a maximum flow speed and a maximum pressure
 * loss. Each limit comes from the appliance's fixed value or, failing that, from the
 * pipe-separator options. The strategy first records which design rule text applies and then keeps
 * only candidates that meet both limits. Of those it picks the one with the smallest nominal
 * width. If no candidate fits, it throws NoProduktFoundException, whose text contains the flow and
 * both limits formatted for display. GetApparateTyp always reports Rohrtrenner.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using DimensionierungsGrundlagen = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate
{
    public class RohrtrennerDimensionierungsStrategie : DimensionierungsStrategie
    {
        public RohrtrennerDimensionierungsStrategie()
        {
        }
        
        public RohrtrennerDimensionierungsStrategie(IProductData productData) : base(ApparateDimensionierungsArt.RohrtrennerSpezifisch, productData)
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
            var maximaleStrömungsGeschwindigkeit = apparat.Merkmale.FestgelegteMaxGeschwindigkeit ?? optionen.GetMaximaleGeschwindigkeit(ApparateTyp.Rohrtrenner);
            var maximalZulässigerDruckverlust = apparat.Merkmale.FestgelegterMaxDruckverlust ?? optionen.GetMaximalerDruckerverlust(ApparateTyp.Rohrtrenner);
            var produkt = DimensioniereRohrTrennerNachMaximalZulässigerGeschwindigkeit(apparat, GetVerfügbareProdukte(apparat, produktfolge), produktfolge.IsFestgelegt, 
                auslegungsVolumenstrom, maximaleStrömungsGeschwindigkeit, maximalZulässigerDruckverlust, medium, fluidTemperatur);
            apparat.SetProdukt(produkt);
        }
        
        private IApparat DimensioniereRohrTrennerNachMaximalZulässigerGeschwindigkeit(Apparat apparat, IEnumerable<IArmatur> verfügbareArmaturen, bool isProduktFestgelegt,
            Volumenstrom auslegungsVolumenstrom, StrömungsGeschwindigkeit maximaleStrömungsGeschwindigkeit, DruckVerlust maximalZulässigeDruckdifferenz, Medium medium, Temperatur? fluidTemperatur)
        {
            verfügbareArmaturen = verfügbareArmaturen.ToArray();
            // With a fixed product series the rule text names only the appliance; otherwise it
            // also shows the speed limit in m/s, the pressure limit in hPa and the flow in l/s.
            // The rule is set before the search, so it stays on the appliance even when the
            // exception below is thrown.
            apparat.AngewandteAuslegungsRegeln = isProduktFestgelegt ?
                    DimensionierungsGrundlagen.GetGrundApparatFestgelegt(apparat.DisplayName) :
                    DimensionierungsGrundlagen.GetGrundApparat(apparat.DisplayName, maximaleStrömungsGeschwindigkeit.GetGlobalDisplayStringInMs(), maximalZulässigeDruckdifferenz.GetGlobalDisplayStringInHPa(), auslegungsVolumenstrom.GetGlobalDisplayStringInLs());
            // The speed is the flow divided by the cross-section of a circle whose diameter is the
            // nominal width in millimetres. For 1 l/s, a width of 25 mm gives about 4.91 cm² and
            // so about 2.04 m/s, which a 2 m/s limit rejects; 32 mm gives about 8.04 cm² and about
            // 1.24 m/s. Entries that are not IApparat are dropped here.
            var zuVerwendenderAusstattungstyp = verfügbareArmaturen
                .OfType<IApparat>()
                .Select(festwiderstand => new {festwiderstand, mittlereFließGeschwindigkeit = auslegungsVolumenstrom.GetStrömungsGeschwindigkeit(Durchmesser.FromMilliMeter(festwiderstand.Nennweite).Querschnitt) })
                .Select(a => new {a.festwiderstand, a.mittlereFließGeschwindigkeit, druckverlust = BerechneApparateDruckverlust(auslegungsVolumenstrom, a.festwiderstand)})
                .Where(a => a.druckverlust != null && a.mittlereFließGeschwindigkeit <= maximaleStrömungsGeschwindigkeit && (a.druckverlust <= maximalZulässigeDruckdifferenz))
                .OrderBy(a => a.festwiderstand.Nennweite)
                .Select(a => a.festwiderstand)
                .FirstOrDefault();

            // Reached both when the list is empty and when every candidate breaks a limit.
            if (zuVerwendenderAusstattungstyp == null)
            {
                throw new NoProduktFoundException(DitaTextFactory.EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(auslegungsVolumenstrom.GetGlobalDisplayStringInLs(), maximaleStrömungsGeschwindigkeit.GetGlobalDisplayStringInMs(), maximalZulässigeDruckdifferenz.GetGlobalDisplayStringInHPa()), apparat);
            }
            return zuVerwendenderAusstattungstyp;
        }
        
        public override ApparateTyp GetApparateTyp(ApparatBasis apparat, TeilstreckenTyp? teilstreckenTyp)
        {
            return ApparateTyp.Rohrtrenner;
        }
    }
}
