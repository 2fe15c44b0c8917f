/*
 * Turns calculated heating parts into result components: water heaters heated by the heating
 * circuit, flow regulators (plain and single-pipe) and thermal generators with a pump. Each method
 * first gets the shared component data from GetComponentData using the pipe-segment-to-pipe
 * mapping. It then reads calculated values from the part's own section or flow paths, such as flow
 * rate, pressure loss and temperatures. These go into the matching result type's constructor.
 * Defaults that the part does not set come from the shared _heizungBerechnungsOptions. A missing
 * flow rate makes the pressure-based values null or 0 instead of computing them.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        private Component GetComponentForTrinkwasserErwärmerHeizung(
            TrinkwasserErwärmerHeizung trinkwasserErwärmerHeizung,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(trinkwasserErwärmerHeizung, pipeSement2RohrMapping);
            // A PWH temperature set on the heater wins; only when it is null is the configured
            // default for water heaters used, so the result always carries a temperature.
            var pwhTemperature = trinkwasserErwärmerHeizung.Merkmale.PwhTemperatur ??
                                 _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen
                                     .PwhTemperaturFürTrinkwasserErwärmer;

            // Either flow path can be null when it cannot be found. Nullable values are taken
            // through ?. from here on, so a missing path never stops the result from being built.
            var vorlaufFließweg = TryGetVorlaufFließweg(trinkwasserErwärmerHeizung);
            var rücklaufFließweg = TryGetRücklaufFließweg(trinkwasserErwärmerHeizung);
            var druckverlust = trinkwasserErwärmerHeizung.TryGetDruckverlust(TryGetTeilstreckeVonBauteil);

            // The mass flow comes from the heating data of the design case on the last section of
            // the supply path. It is null when there is no supply path. A found path must have at
            // least one section, since Last() throws on an empty sequence.
            var heizungsTeilstreckenErgebnis = vorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();

            // The total length is the sum of the supply and return path lengths, for example 12 m
            // + 10 m = 22 m. The supply and return temperatures each come from the fluid
            // temperature on the last section of their own path.
            return new Trinkwassererwärmerheizung(
                componentData,
                gesamtfließweglänge: (GetFließwegLänge(vorlaufFließweg) + GetFließwegLänge(rücklaufFließweg)).InMeter,
                vorlauffließweglänge: GetFließwegLänge(vorlaufFließweg).InMeter,
                rücklauffließweglänge: GetFließwegLänge(rücklaufFließweg).InMeter,
                inhalt: GetValue(trinkwasserErwärmerHeizung.Merkmale.FestgelegterInhalt?.InLtr),
                leistung: GetValue(trinkwasserErwärmerHeizung.Merkmale.Leistung?.InKW),
                massenstrom: GetValue(heizungsTeilstreckenErgebnis?.Massenstrom.InKgProH),
                vorlauftemperatur: GetValue(vorlaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                rücklauftemperatur: GetValue(rücklaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                druckverlust: GetValue(druckverlust?.InHPa),
                pwhtemperatur: pwhTemperature.InGradC,
                isvorrangschaltung: trinkwasserErwärmerHeizung.IsVorrangschaltung);
        }

        /// <summary>
        /// Pressure values for the plain regulator are computed from the flow rate in the design
        /// case of the section the regulator sits in.
        /// </summary>
        private Component GetComponentForVolumenstromRegler(VolumenstromReglerBase volumenstromRegler,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(volumenstromRegler, pipeSement2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonBauteil(volumenstromRegler);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // The pressure loss is computed only when a flow rate exists. It stays null when there
            // is no section or the heating data has no flow, so BerechneDruckverlust never gets a
            // missing value.
            var druckverlust = volumenstrom is null
                ? (DruckVerlust?)null
                : volumenstromRegler.BerechneDruckverlust(volumenstrom.Value);

            // The valve setting is turned into text using the format "F1". A regulator without a
            // setting gets an empty string instead of null.
            var ventilEinstellung =
                volumenstromRegler.VentilEinstellung?.GetEinstellungAsString("F1") ?? string.Empty;

            // The maximum and minimum flow rates are passed without GetValue because they are not
            // nullable here. The effective pressure falls back to 0 when no flow rate is known.
            return new Volumenstromregler(
                componentData,
                ventilEinstellung,
                istdruckverlust: GetValue(druckverlust?.InHPa),
                kvwertsoll: GetValue(volumenstromRegler.KvSollWert?.InM3ProH),
                maximalerdifferenzdruck: GetValue(volumenstromRegler.MaximalerDifferenzDruck?.InHPa),
                maximalervolumenstrom: volumenstromRegler.MaximalerVolumenstrom.InM3ProH,
                minimalervolumenstrom: volumenstromRegler.MinimalerVolumenstrom.InM3ProH,
                wirkdruck: volumenstrom.HasValue
                    ? volumenstromRegler.GetWirkDruckVerlust(volumenstrom.Value).InHPa
                    : 0);
        }

        /// <summary>
        /// Differs from the plain regulator only in where the values come from. The flow rate comes
        /// from the section of the single-pipe regulator itself, while all regulator values, such
        /// as the setting, Kv target and pressure, come from its VolumenstromReglerSegment.
        /// </summary>
        private Component GetComponentForEinrohrVolumenstromRegler(
            EinrohrVolumenstromRegler volumenstromRegler,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(volumenstromRegler, pipeSement2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonBauteil(volumenstromRegler);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // Same rule as for the plain regulator: no flow rate means a null pressure loss, so
            // the segment's calculation never runs without a value.
            var druckverlust = volumenstrom is null
                ? (DruckVerlust?)null
                : volumenstromRegler.VolumenstromReglerSegment.BerechneDruckverlust(volumenstrom.Value);

            var ventilEinstellung =
                volumenstromRegler.VolumenstromReglerSegment.VentilEinstellung?.GetEinstellungAsString("F1") ??
                string.Empty;

            // The result uses the same Volumenstromregler type as the plain regulator, so the two
            // kinds cannot be told apart in the output.
            return new Volumenstromregler(
                componentData,
                ventilEinstellung,
                istdruckverlust: GetValue(druckverlust?.InHPa),
                kvwertsoll: GetValue(volumenstromRegler.VolumenstromReglerSegment.KvSollWert?.InM3ProH),
                maximalerdifferenzdruck: GetValue(volumenstromRegler.VolumenstromReglerSegment.MaximalerDifferenzDruck
                    ?.InHPa),
                maximalervolumenstrom: volumenstromRegler.VolumenstromReglerSegment.MaximalerVolumenstrom.InM3ProH,
                minimalervolumenstrom: volumenstromRegler.VolumenstromReglerSegment.MinimalerVolumenstrom.InM3ProH,
                wirkdruck: volumenstrom is null
                    ? 0
                    : volumenstromRegler.VolumenstromReglerSegment.GetWirkDruckVerlust(volumenstrom.Value).InHPa);
        }

        /// <summary>
        /// Picks one of two result types by the generator's kind. Both get the same power, volume,
        /// temperature, pressure-loss, zeta and pump values.
        /// </summary>
        private Component GetComponentForThermischererzeugerMitPumpe(ThermischerErzeugerMitPumpe thermischerErzeuger,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(thermischerErzeuger, pipeSement2RohrMapping);

            // A generator that implements IKälteErzeuger becomes a cooling result. Any other
            // generator falls through to the heating result below.
            if (thermischerErzeuger is IKälteErzeuger)
            {
                // A missing zeta value is given as ZetaWert.Zero. The supply temperature is taken
                // from the system temperature options and becomes 0 when it cannot be found.
                return new KälteerzeugerMitPumpe(
                    componentData,
                    abgabeleistung: GetValue(thermischerErzeuger.Merkmale.AbgabeLeistung?.InKW),
                    benötigteleistung: GetValue(thermischerErzeuger.BerechneteLeistung?.InKW),
                    inhalt: GetValue(thermischerErzeuger.Merkmale.FestgelegterInhalt?.InLtr),
                    berechneterücklauftemperatur: GetValue(thermischerErzeuger.BerechneteRücklaufTemperatur?.InGradC),
                    vorgegebenerücklauftemperatur: GetValue(thermischerErzeuger.RücklaufTemperatur?.InGradC),
                    druckverlust: GetValue(
                        thermischerErzeuger.TryGetDruckverlust(TryGetTeilstreckeVonBauteil)?.InHPa),
                    zetawert: (thermischerErzeuger.ZetaWert ?? ZetaWert.Zero).Value,
                    anlagenvolumen: thermischerErzeuger.AnlagenVolumen.InLtr,
                    pumpendruckdifferenz: GetValue(thermischerErzeuger.Pumpe.PumpenDruckdifferenz?.InHPa),
                    volumenstrominltrproh: GetValue(thermischerErzeuger.Pumpe.Volumenstrom?.InLtrProH),
                    vorlauftemperatur: thermischerErzeuger.TryGetVorlaufTemperatur(_heizungBerechnungsOptions
                                     .SystemTemperaturOptions)
                                 ?.InGradC ??
                                 0,
                    kvswert: GetValue(thermischerErzeuger.Merkmale.KvWert?.InM3ProH)
                );
            }

            // Only the heating result carries the maximum temperature regulator and the safety
            // temperature limit. For each, a fixed value on the generator wins over the
            // non-nullable standard value, so both always get a number.
            return new WärmeerzeugerMitPumpe(
                componentData,
                abgabeleistung: GetValue(thermischerErzeuger.Merkmale.AbgabeLeistung?.InKW),
                benötigteleistung: GetValue(thermischerErzeuger.BerechneteLeistung?.InKW),
                inhalt: GetValue(thermischerErzeuger.Merkmale.FestgelegterInhalt?.InLtr),
                berechneterücklauftemperatur: GetValue(thermischerErzeuger.BerechneteRücklaufTemperatur?.InGradC),
                vorgegebenerücklauftemperatur: GetValue(thermischerErzeuger.RücklaufTemperatur?.InGradC),
                druckverlust: GetValue(thermischerErzeuger.TryGetDruckverlust(TryGetTeilstreckeVonBauteil)?.InHPa),
                zetawert: (thermischerErzeuger.ZetaWert ?? ZetaWert.Zero).Value,
                anlagenvolumen: thermischerErzeuger.AnlagenVolumen.InLtr,
                pumpendruckdifferenz: GetValue(thermischerErzeuger.Pumpe.PumpenDruckdifferenz?.InHPa),
                volumenstrominltrproh: GetValue(thermischerErzeuger.Pumpe.Volumenstrom?.InLtrProH),
                maximumtemperaturregler: thermischerErzeuger.Merkmale.FestgelegtesMaximumTemperaturregler?.InGradC ??
                                     thermischerErzeuger.Merkmale.MaximumTemperaturregler.InGradC,
                sicherheitstemperaturbegrenzung: thermischerErzeuger.Merkmale.FestgelegteSicherheitsTemperaturBegrenzung
                    ?.InGradC ??
                                       thermischerErzeuger.Merkmale.SicherheitsTemperaturBegrenzung.InGradC,
                vorlauftemperatur: thermischerErzeuger.TryGetVorlaufTemperatur(_heizungBerechnungsOptions
                                 .SystemTemperaturOptions)?.InGradC ?? 0,
                kvswert: GetValue(thermischerErzeuger.Merkmale.KvWert?.InM3ProH)
            );
        }
    }
}
