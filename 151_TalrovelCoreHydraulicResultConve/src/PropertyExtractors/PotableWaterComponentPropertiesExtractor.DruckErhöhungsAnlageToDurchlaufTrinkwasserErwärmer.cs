/*
 * Converts three potable-water hydraulic elements (a pressure booster system, a pressure reducer
 * and a continuous-flow water heater with switching pressure) into API result components. Each
 * method first builds the shared component data from the element and the pipe-segment-to-pipe
 * mapping. It then reads computed pressures, heights and flows from the element and its start or
 * consumer parts. Settings left unset are filled from the dimensioning and pressure options in
 * _imTrinkwasserOptionen or from element defaults, and all values go to the matching API
 * constructor in its parameter order.
 */
using System.Collections.Generic;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        private Component GetComponentForDruckErhöhungsAnlage(
            DruckErhöhungsAnlage druckErhöhungsAnlage,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(druckErhöhungsAnlage, pipeSement2RohrMapping);
            
            // Pressure increase in hPa is the computed minimum supply pressure minus the
            // consumer's computed inlet pressure, for example 4000 − 2500 = 1500 hPa. It is 0 when
            // either pressure has not been computed, and it is negative if the inlet pressure is
            // the higher one.
            var istDrücksteigerung = druckErhöhungsAnlage.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck != null
                ? druckErhöhungsAnlage.Verbraucher.BerechneterEingangsdruck != null
                    ? druckErhöhungsAnlage.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck.Value.InHPa - druckErhöhungsAnlage.Verbraucher.BerechneterEingangsdruck.Value.InHPa
                    : 0
                : 0;

            // A pump count set on the element overrides the configured default, so options only
            // apply where the element leaves it null.
            var anzahlPumpen = druckErhöhungsAnlage.Merkmale.AnzahlPumpen ?? 
                _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.AnzahlPumpenInDruckErhöhungsAnlagen;

            // The standby pump count follows the same rule: the element's value wins over the
            // option default.
            var anzahlReservepumpen = druckErhöhungsAnlage.Merkmale.AnzahlReservepumpen ??
                _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.AnzahlReservepumpenInDruckErhöhungsAnlagen;

            var geodetischeHöhe = GetValue(druckErhöhungsAnlage.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe?.InMeter);
            var minVersorgungsdruck = GetValue(druckErhöhungsAnlage.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck?.InHPa);
            var eingangsDruck = GetValue(druckErhöhungsAnlage.Verbraucher.BerechneterEingangsdruck?.InHPa);
            var volumenstrom = GetValue(druckErhöhungsAnlage.Förderstrom?.InLtrProSek);
            var innendurchmesserVeruebergabeVerteilungHausanschlussleitung = GetValue(
                druckErhöhungsAnlage.InnendurchmesserEingangsleitung?.InMilliMeter);

            var anzahlPumpenMindest = druckErhöhungsAnlage.BerechneMindestAnzahlPumpen();

            // The start element's own choice for readjusting the booster comes first; otherwise
            // the element's default flag is used.
            var nachRegelnDruckerhöhung = druckErhöhungsAnlage.Merkmale.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln
                                         ?? druckErhöhungsAnlage.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln;

            // Arguments are positional and must stay in the constructor's order. The supply
            // pressure passed after the readjust flag falls back to the configured minimum supply
            // pressure when the start element sets none.
            return new Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Druckerhöhungsanlage(
                componentData,
                anzahlPumpen,
                anzahlReservepumpen,
                geodetischeHöhe,
                minVersorgungsdruck,
                eingangsDruck,
                istDrücksteigerung,
                volumenstrom,
                innendurchmesserVeruebergabeVerteilungHausanschlussleitung,
                anzahlPumpenMindest,
                nachRegelnDruckerhöhung,
                druckErhöhungsAnlage.Merkmale.StartBauteil.MindestVersorgungsdruck?.InHPa ?? _imTrinkwasserOptionen.MindestdruckOptionen.MindestVersorgungsDruck.InHPa,
                GetValue(druckErhöhungsAnlage.Merkmale.EinzelVerbraucher.ZapfStelle.MindestFließDruck?.InHPa),
                GetValue(druckErhöhungsAnlage.Merkmale.EinzelVerbraucher.DurchflussBerechnungsTyp).ToString()
            );
        }

        private Component GetComponentForDruckMinderer(
            DruckMinderer druckMinderer,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(druckMinderer, pipeSement2RohrMapping);
            // The segment lookup may return null, so the flow and the Kv-based pressure loss stay
            // null then; the loss is only computed when a design flow exists.
            var teilstrecke = TryGetTeilstreckeVonEinbauteil(druckMinderer.Verbraucher);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;
            var druckverlust = volumenstrom.HasValue
                ? druckMinderer.GetKvDruckVerlust(volumenstrom.Value) : (DruckVerlust?) null;

            IDruckminderer ausgelegterArtikel = null;
            // A product is fetched only for a designed article, so ausgelegterArtikel, and with it
            // the Kvs value, remains null otherwise.
            if (druckMinderer.AusgelegterArtikel != null)
            {
                ausgelegterArtikel = (IDruckminderer)_productData
                    .TechnischeDatenRepository
                    .GetProdukt<Talrovel.Material.TechnicalData.IArmatur>(druckMinderer.AusgelegterArtikel);
            }

            var geodetischeHöhe = druckMinderer.Merkmale.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe?.InMeter;

            var minVersorgungsdruck = druckMinderer.Merkmale.StartBauteil.BerechneterMindestVersorgungsdruck?.InHPa;

            var eingangsDruck = druckMinderer.Verbraucher.BerechneterEingangsdruck?.InHPa;

            var promisedDruckVerlust = druckverlust?.InHPa;

            // Kvs is taken in m³/h and is null when there is no article or the article carries no
            // Kvs value.
            var kvsWert = ausgelegterArtikel?.KvsWert?.InM3ProH;

            // Unlike the booster, this flag has no element default, so it can be null here.
            var nachregeln = druckMinderer.Merkmale.StartBauteil
                .MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;

            // The fixed outlet pressure is the start element's minimum supply pressure, or the
            // reducer's default outlet pressure when that is unset.
            var fixDruck = druckMinderer.Merkmale.StartBauteil.MindestVersorgungsdruck?.InHPa
                           ?? DruckMindererMerkmale.DefaultAusgangsDruck.InHPa;

            return new Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Druckminderer(
                componentData,
                GetValue(geodetischeHöhe),
                GetValue(minVersorgungsdruck),
                GetValue(eingangsDruck),
                GetValue(promisedDruckVerlust),
                GetValue(kvsWert),
                GetValue(nachregeln),
                fixDruck);
        }

        private Component GetComponentForDurchlaufTrinkwasserErwärmerMitSchaltDruck(
            ITrinkwasserErwärmer trinkwassererwärmer,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(trinkwassererwärmer, pipeSement2RohrMapping);
            // Total pressure loss adds the loss at the cold-water inlet part and at the hot-water
            // outlet part. Each is computed for water from the design case of the segment holding
            // that part, for example 150 + 80 = 230 hPa.
            var promisedDruckVerlust = TeilstreckenDatenDesBetriebsFallsExtensions.BerechneDruckverlust(
                TryGetTeilstreckeVonEinbauteil(trinkwassererwärmer.PwcEingangsBauteil).AuslegungsFall,
                Wasser.Fluid,
                trinkwassererwärmer.PwcEingangsBauteil)
                + TeilstreckenDatenDesBetriebsFallsExtensions.BerechneDruckverlust(
                TryGetTeilstreckeVonEinbauteil(trinkwassererwärmer.PwhAusgangsBauteil).AuslegungsFall,
                Wasser.Fluid,
                trinkwassererwärmer.PwhAusgangsBauteil);

            // Without a flow temperature on the heater, the default from the circulation
            // dimensioning options is used, and it is reported in °C.
            var vorlauftemperatur = trinkwassererwärmer.Merkmale.VorlaufTemperatur
                ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;

            return new Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.TrinkwassererwärmerMitSchaltdruckdifferenz(
                componentData,
                promisedDruckVerlust.InHPa,
                vorlauftemperatur.InGradC);
        }
    }
}
