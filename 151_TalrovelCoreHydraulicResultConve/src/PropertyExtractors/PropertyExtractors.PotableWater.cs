/*
 * Turns potable-water consumers and fittings from the hydraulic model into result components for
 * export. Each method first builds the shared base data with GetComponentData from the
 * pipe-segment-to-pipe mapping. The WC methods then gather per-consumer values through
 * PwEinzelVerbraucherProperties, which takes the class's design result, repositories and
 * potable-water options. They also add simulation values looked up by the labelled object id, then
 * pass everything as named arguments to the matching output type. The flow-divider method instead
 * reads its pressure loss and number from the section found for its through segment.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Verbraucher;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Messages.Services;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors {
    public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor {
        /// <summary>
        /// Builds the result for a WC with hygiene flush, which has two consumers. The cold-water
        /// consumer feeds every pwc-prefixed argument and the flush consumer feeds every
        /// hyg-prefixed argument. Both end up side by side in one output record.
        /// </summary>
        private Component GetComponentForWcMitHygieneSpülung(WcMitHygieneSpülung wc, IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping, Talrovel.Core.Simulation.Contracts.Model.dcs simulationData) {
            var componentData = GetComponentData(wc, pipeSegment2RohrMapping);
            // The three simulation values are looked up by BeschriftetesObjektId, not by the
            // component itself. They are passed through unchanged as the last three constructor
            // arguments.
            var (cSmax, cShydr, csUnit) = GetLorrivanSimulationProperties(wc.BeschriftetesObjektId);

            // Property set for the cold-water consumer (KaltVerbraucher). Its flow-path values are
            // read from PwcFließweg below.
            var pwcEigenschaften = new PwEinzelVerbraucherProperties(AuslegungsErgebnis, _technischeDatenRepository, DpniProductData,
                wc.KaltVerbraucher, _normVolumenstromRepository, _imTrinkwasserOptionen);

            // The same constructor is given the flush consumer (SpuelVerbraucher). Its flow-path
            // values are read from PwhFließweg rather than PwcFließweg.
            var pwhEigenschaften = new PwEinzelVerbraucherProperties(AuslegungsErgebnis, _technischeDatenRepository, DpniProductData,
                wc.SpuelVerbraucher, _normVolumenstromRepository, _imTrinkwasserOptionen);

            // Only the cold-water consumer decides the equipment pattern. When it has none, the
            // default id from the component-property options is wrapped in a new
            // AusstattungsMusterId before GetAusstattungsMuster is applied.
            var ausstattungsMusterId = GetAusstattungsMuster(pwcEigenschaften.AusstattungsMusterId ??
                                                             new AusstattungsMusterId(_imTrinkwasserOptionen.BauteilEigenschaftenOptionen.AusstattungsMusterId));
            // An explicitly set calculation type wins over the default. If Merkmale is null the
            // result is null, and durchflussberechnung is then passed as null through
            // ?.ToString().
            var durchflussBerechnungsTyp = wc.Merkmale?.DurchflussBerechnungsTyp ?? wc.Merkmale?.DurchflussBerechnungsTypDefault;
            // The consumer's pre-wall system id falls back to the options default. The chosen id
            // is turned into a display name through the "Vorwandsystem" picker.
            var vorwandSystem = PickerValueToDisplayName("Vorwandsystem", wc.Merkmale?.VorwandSystemId ??
                                                         _imTrinkwasserOptionen.BauteilEigenschaftenOptionen.VorwandSystemId);

            // An empty or null flow-path id or flow-path number list is replaced by a fixed
            // placeholder text. Nullable readings go through GetValue, while hygfließweglänge uses
            // ?? 0.0, so a missing flush path length becomes 0.0. Each volume flow prefers
            // Volumenstrom and otherwise uses VolumenstromAusProduktZuweisung, which is read
            // without a null check. For example, when Volumenstrom is null, the product-assignment
            // flow in l/s is used.
            return new Wcmithygienespülung(
                componentData,
                fließwegidpwc: !string.IsNullOrEmpty(pwcEigenschaften.PwFließwegId) ? pwcEigenschaften.PwFließwegId : "<FließwegId PWC (Dbg)>",
                fließwegidhyg: !string.IsNullOrEmpty(pwhEigenschaften.PwFließwegId) ? pwhEigenschaften.PwFließwegId : "<FließwegId PWH (Dbg)>",
                istspülrelevant: wc.Merkmale?.IstSpülrelevant ?? false,
                ausstoßzeitpwcInSek: pwcEigenschaften.PwcFließweg?.Austoßzeit?.TotalSeconds,
                fließwegnummern: !string.IsNullOrEmpty(pwcEigenschaften.FließwegNummern) ? pwcEigenschaften.FließwegNummern : "<Fließweg-Nummern>",
                nichtzirkulierendesvolumenpwc: GetValue(pwcEigenschaften.PwcFließweg?.NichtZirkulierendesPwcPwhVolumen?.InLtr),
                pwcpfl: GetValue(pwcEigenschaften.PwcFließweg?.GetFließdruck().InHPa),
                pwcruhedruck: GetValue(pwcEigenschaften.PwcFließweg?.GetRuhedruck().InHPa),
                pwcfließweglänge: GetValue(pwcEigenschaften.PwFließwegLänge?.InMeter),
                geodätischehöhendifferenzpwc: GetValue(pwcEigenschaften.PwcFließweg?.GetGeodätischeHöhendifferenz().InMeter),
                geodätischerdruckverlustpwc: GetValue(pwcEigenschaften.PwcFließweg?.GetGeodätischenDruckverlust().InHPa),
                pwcvolumenstrom: pwcEigenschaften.Volumenstrom?.InLtrProSek ?? pwcEigenschaften.VolumenstromAusProduktZuweisung.InLtrProSek,
                pwcberechnungsdurchflussnachdin: GetValue(pwcEigenschaften.BerechnungsdurchflussNachDin?.InLtrProSek),
                pwcberechnungsmethode: pwcEigenschaften.BerechnungsMethode,
                pwcgeodhöhe: GetValue(pwcEigenschaften.ZapfStellenMerkmale?.GeodätischeHöhe?.InMeter),
                pwcfließdruck: GetValue(pwcEigenschaften.Fließdruck?.InHPa),
                nichtzirkulierendesvolumenhyg: GetValue(pwhEigenschaften.PwhFließweg?.NichtZirkulierendesPwcPwhVolumen?.InLtr),
                hygpfl: GetValue(pwhEigenschaften.PwhFließweg?.GetFließdruck().InHPa),
                hygruhedruck: GetValue(pwhEigenschaften.PwhFließweg?.GetRuhedruck().InHPa),
                hygfließweglänge: pwhEigenschaften.PwFließwegLänge?.InMeter ?? 0.0,
                geodätischehöhendifferenzhyg: GetValue(pwhEigenschaften.PwhFließweg?.GetGeodätischeHöhendifferenz().InMeter),
                geodätischerdruckverlusthyg: GetValue(pwhEigenschaften.PwhFließweg?.GetGeodätischenDruckverlust().InHPa),
                hygvolumenstrom: pwhEigenschaften.Volumenstrom?.InLtrProSek ?? pwhEigenschaften.VolumenstromAusProduktZuweisung.InLtrProSek,
                hygberechnungsdurchflussnachdin: GetValue(pwhEigenschaften.BerechnungsdurchflussNachDin?.InLtrProSek),
                hygberechnungsmethode: pwhEigenschaften.BerechnungsMethode,
                hyggeodhöhe: GetValue(pwhEigenschaften.ZapfStellenMerkmale?.GeodätischeHöhe?.InMeter),
                hygfließdruck: GetValue(pwhEigenschaften.Fließdruck?.InHPa),
                komfortklasse: pwcEigenschaften.Komfortklasse.ToString(),
                ausstattungsmuster: ausstattungsMusterId,
                durchflussberechnung: durchflussBerechnungsTyp?.ToString(),
                nutzungsart: pwcEigenschaften.Nutzungsart?.ToString(),
                nutzungseinheit: pwcEigenschaften.Nutzungseinheit?.ToString(),
                vorwandsystem: vorwandSystem,
                simSpültechnikEntnahmedauerInSekunden: cSmax,
                simSpültechnikEntnahmeVolumenInLiter: cShydr,
                simSpültechnikEntnahmeSequenz: csUnit);
        }

        /// <summary>
        /// Builds the result for the single-consumer WC variant. The WC itself is passed as the
        /// consumer, so there is one property set and the parameters carry no pwc/hyg prefix.
        /// </summary>
        private Component GetComponentForWcMitHygieneSpülungPwc(WcMitHygieneSpülungPwc wc, IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping, Talrovel.Core.Simulation.Contracts.Model.dcs simulationData) {
            var componentData = GetComponentData(wc, pipeSegment2RohrMapping);
            var (cSmax, cShydr, csUnit) = GetLorrivanSimulationProperties(wc.BeschriftetesObjektId);

            // The wc object is handed directly to the properties constructor. In the two-consumer
            // method, a sub-consumer is handed over instead.
            var pwcEigenschaften = new PwEinzelVerbraucherProperties(AuslegungsErgebnis, _technischeDatenRepository, DpniProductData,
                wc, _normVolumenstromRepository, _imTrinkwasserOptionen);

            // Same fallback as in the two-consumer method: the options default pattern is used
            // when the consumer has none.
            var ausstattungsMusterId = GetAusstattungsMuster(pwcEigenschaften.AusstattungsMusterId ??
                                                             new AusstattungsMusterId(_imTrinkwasserOptionen.BauteilEigenschaftenOptionen.AusstattungsMusterId));
            // Same preference of explicit over default calculation type. The result is null when
            // Merkmale is null.
            var durchflussBerechnungsTyp = wc.Merkmale?.DurchflussBerechnungsTyp ?? wc.Merkmale?.DurchflussBerechnungsTypDefault;
            // Same pre-wall fallback to the options id before it is mapped to a display name.
            var vorwandSystem = PickerValueToDisplayName("Vorwandsystem", wc.Merkmale?.VorwandSystemId ??
                                                         _imTrinkwasserOptionen.BauteilEigenschaftenOptionen.VorwandSystemId);

            // Same placeholder and fallback rules as the two-consumer record. Here the flow-path
            // length goes through GetValue instead of defaulting to 0.0.
            return new Wcmithygienespülungpwc(
                componentData,
                ausstoßzeitpwcInSek: pwcEigenschaften.PwcFließweg?.Austoßzeit?.TotalSeconds,
                fließwegid: !string.IsNullOrEmpty(pwcEigenschaften.PwFließwegId) ? pwcEigenschaften.PwFließwegId : "<FließwegId PWC (Dbg)>",
                fließweglänge: GetValue(pwcEigenschaften.PwFließwegLänge?.InMeter),
                fließwegnummern: !string.IsNullOrEmpty(pwcEigenschaften.FließwegNummern) ? pwcEigenschaften.FließwegNummern : "<Fließweg-Nummern>",
                geodätischehöhendifferenz: GetValue(pwcEigenschaften.PwcFließweg?.GetGeodätischeHöhendifferenz().InMeter),
                geodätischerdruckverlust: GetValue(pwcEigenschaften.PwcFließweg?.GetGeodätischenDruckverlust().InHPa),
                nichtzirkulierendesvolumen: GetValue(pwcEigenschaften.PwcFließweg?.NichtZirkulierendesPwcPwhVolumen?.InLtr),
                pwcpfl: GetValue(pwcEigenschaften.PwcFließweg?.GetFließdruck().InHPa),
                pwcruhedruck: GetValue(pwcEigenschaften.PwcFließweg?.GetRuhedruck().InHPa),
                volumenstrom: pwcEigenschaften.Volumenstrom?.InLtrProSek ?? pwcEigenschaften.VolumenstromAusProduktZuweisung.InLtrProSek,
                berechnungsdurchflussnachdin: GetValue(pwcEigenschaften.BerechnungsdurchflussNachDin?.InLtrProSek),
                berechnungsmethode: pwcEigenschaften.BerechnungsMethode,
                geodätischehöheinmeter: GetValue(pwcEigenschaften.ZapfStellenMerkmale?.GeodätischeHöhe?.InMeter),
                fließdruck: GetValue(pwcEigenschaften.Fließdruck?.InHPa),
                durchflussberechnung: durchflussBerechnungsTyp?.ToString(),
                nutzungsart: pwcEigenschaften.Nutzungsart?.ToString(),
                nutzungseinheit: pwcEigenschaften.Nutzungseinheit?.ToString(),
                istspülrelevant: wc.Merkmale?.IstSpülrelevant ?? false,
                komfortklasse: pwcEigenschaften.Komfortklasse.ToString(),
                ausstattungsmuster: ausstattungsMusterId,
                vorwandsystem: vorwandSystem,
                simSpültechnikEntnahmedauerInSekunden: cSmax,
                simSpültechnikEntnahmeVolumenInLiter: cShydr,
                simSpültechnikEntnahmeSequenz: csUnit);
        }

        /// <summary>
        /// The parameter type is fully qualified because the unqualified name Strömungsteiler
        /// refers to the output type constructed below.
        /// </summary>
        private Component GetComponentForStrömungsteiler(Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler.Strömungsteiler strömungsteiler,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping) {
            var componentData = GetComponentData(strömungsteiler, pipeSement2RohrMapping);
            // The section is found from the divider's through segment (DurchgangsSegment). The
            // returned section is dereferenced without a null check, so this method relies on a
            // section existing for that segment.
            var teilstrecke = TryGetTeilstreckeVonEinbauteil(strömungsteiler.DurchgangsSegment);
            // The pressure loss is the section's total loss from flow dividers, taken from the
            // design case's potable-water data in hPa. The section number comes from the section's
            // own Merkmale.
            return new Strömungsteiler(componentData,
                teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern.InHPa,
                teilstrecke.Merkmale.TeilstreckenNummer);
        }

        /// <summary>
        /// A termination component carries only the base data, so no consumer properties or section
        /// lookup are needed.
        /// </summary>
        private Component GetComponentForTerminierungsBauteil(TerminierungsBauteil terminierungsBauteil,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping) {
            var componentData = GetComponentData(terminierungsBauteil, pipeSement2RohrMapping);
            return new Terminierungsbauteil(componentData);
        }
    }
}
