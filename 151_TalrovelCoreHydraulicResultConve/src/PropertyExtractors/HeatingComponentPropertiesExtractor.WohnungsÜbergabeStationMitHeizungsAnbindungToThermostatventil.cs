/*
 * Converts three kinds of core hydraulic heating parts into API result components: apartment
 * transfer stations with a heating connection, apartment transfer stations with a downstream
 * heating network, and thermostatic valves with a flow regulator. Each method first builds the
 * shared component data from the part and the pipe-segment-to-pipe mapping via GetComponentData.
 * It then reads characteristic values and design-case results from the part's flow paths or pipe
 * segment and passes them positionally to a result constructor. Absent flow paths, segments or
 * optional values are carried through with null propagation, so lengths fall back to zero and some
 * temperatures fall back to configured or built-in defaults.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Builds the station result from its characteristics (Merkmale) and from the supply and
        /// return flow paths found for it. Length, mass flow and fluid temperature come from those
        /// paths, not from the characteristics.
        /// </summary>
        private Component GetComponentForWohnungsÜbergabeStationHeizungMitHeizungsAnbindung(
            WohnungsÜbergabeStationHeizungMitHeizungsAnbindung wohnungsÜbergabeStationHeizungMitHeizungsAnbindung,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // Only consulted when no potable hot water temperature is set on the station. It picks
            // one of two decentral temperatures from _heizungBerechnungsOptions, depending on
            // whether the station has circulation.
            Temperatur? GetDefaultPwhTemperatur()
            {
                return wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.HatZirkulation
                    ? _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation
                    : _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation;
            }

            var componentData = GetComponentData(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung, pipeSement2RohrMapping);

            // A temperature set on the station takes precedence. The option-based default is
            // evaluated only when that value is null.
            var pwhTemperatur = wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.PwhTemperatur ?? GetDefaultPwhTemperatur();

            // Either lookup may yield null, so every value derived from a path below is
            // null-conditional.
            var vorlaufFließweg = TryGetVorlaufFließweg(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung);
            var rücklaufFließweg = TryGetRücklaufFließweg(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung);
            // A missing path counts as zero length instead of making the total null. For example,
            // a 12 m supply path with no return path gives a 12 m total and a 0 m return length.
            var vorlaufLänge = vorlaufFließweg?.Länge ?? Länge.Zero;
            var rücklaufLänge = rücklaufFließweg?.Länge ?? Länge.Zero;
            var vorlaufUndRückaufLänge = vorlaufLänge + rücklaufLänge;
            // The last segment of the supply path is the one whose design-case data and fluid
            // temperature are reported. This is null when there is no supply path, no segment list
            // or an empty list.
            var lastFluidTeilstrecke = vorlaufFließweg?.Teilstrecken?.LastOrDefault();
            // The whole expression is null whenever lastFluidTeilstrecke is null, so mass flow
            // below is then passed to GetValue as null.
            var heizungsDatenImAuslegungsfall = lastFluidTeilstrecke?.AuslegungsFall.GetHeizungsDaten();

            // The arguments are positional: total length, then return length, then supply length.
            // Reordering them moves values into the wrong result slots.
            return new Wohnungsübergabestationheizungmitheizungsanbindung(
                componentData,
                vorlaufUndRückaufLänge.InMeter,
                rücklaufLänge.InMeter,
                vorlaufLänge.InMeter,
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.HeizLeistung?.InKW),
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.FestgelegterInhalt?.InLtr),
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.Leistung?.InKW),
                GetValue(heizungsDatenImAuslegungsfall?.Massenstrom.InKgProH),
                GetValue(lastFluidTeilstrecke?.FluidTemperatur?.InGradC),
                wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.PwüRücklaufTemperatur?.InGradC ?? WohnungsÜbergabeStationHeizungMerkmale.DefaultPwüRücklaufTemperatur.InGradC,
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.KvWertHeizung?.InM3ProH),
                GetValue(TryGetDruckverlust(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung)?.InHPa),
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.RücklaufTemperatur?.InGradC),
                GetValue(pwhTemperatur?.InGradC),
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale.Spitzendurchfluss?.InLtrProSek),
                GetValue(wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Leistung?.InWatt)
            );
        }

        /// <summary>
        /// Same sequence as the heating-connection variant and the same result type. The one
        /// difference is that heating power is read from the station itself instead of from its
        /// characteristics.
        /// </summary>
        private Component GetComponentForWohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz(
            WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // Chooses between the circulation and no-circulation decentral temperatures from the
            // options, exactly as in the heating-connection variant.
            Temperatur? GetDefaultPwhTemperatur()
            {
                return wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.HatZirkulation
                    ? _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation
                    : _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation;
            }

            var componentData = GetComponentData(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz, pipeSement2RohrMapping);

            var pwhTemperatur = wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.PwhTemperatur ?? GetDefaultPwhTemperatur();

            var vorlaufFließweg = TryGetVorlaufFließweg(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz);
            var rücklaufFließweg = TryGetRücklaufFließweg(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz);
            var vorlaufLänge = vorlaufFließweg?.Länge ?? Länge.Zero;
            var rücklaufLänge = rücklaufFließweg?.Länge ?? Länge.Zero;
            var vorlaufUndRückaufLänge = vorlaufLänge + rücklaufLänge;
            var lastFluidTeilstrecke = vorlaufFließweg?.Teilstrecken?.LastOrDefault();
            var heizungsDatenImAuslegungsfall = lastFluidTeilstrecke?.AuslegungsFall.GetHeizungsDaten();

            return new Wohnungsübergabestationheizungmitheizungsanbindung(
                componentData,
                vorlaufUndRückaufLänge.InMeter,
                rücklaufLänge.InMeter,
                vorlaufLänge.InMeter,
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.HeizLeistung?.InKW),
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.FestgelegterInhalt?.InLtr),
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.Leistung?.InKW),
                GetValue(heizungsDatenImAuslegungsfall?.Massenstrom.InKgProH),
                GetValue(lastFluidTeilstrecke?.FluidTemperatur?.InGradC),
                wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.PwüRücklaufTemperatur?.InGradC ?? WohnungsÜbergabeStationHeizungMerkmale.DefaultPwüRücklaufTemperatur.InGradC,
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.KvWertHeizung?.InM3ProH),
                GetValue(TryGetDruckverlust(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz)?.InHPa),
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.RücklaufTemperatur?.InGradC),
                GetValue(pwhTemperatur?.InGradC),
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.Spitzendurchfluss?.InLtrProSek),
                GetValue(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Leistung?.InWatt)
            );
        }

        /// <summary>
        /// Builds the valve result from the valve's own settings and limits, plus a computed
        /// effective pressure loss. That loss requires the design-case volume flow of the pipe
        /// segment containing the valve.
        /// </summary>
        private Component GetComponentForThermostatventilMitVolumenstromRegler(ThermostatventilMitVolumenstromRegler volumenstromRegler, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(volumenstromRegler, pipeSement2RohrMapping);

            // The segment may be absent. In that case volumenstrom stays null.
            var teilstrecke = TryGetTeilstreckeVonBauteil(volumenstromRegler);
            var volumenstrom = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;

            // When the valve has no setting, the setting text falls back to an empty string. The
            // maximum and minimum volume flows are passed directly without GetValue.
            return new ThermostatventilMitVolumenstromregler(
                componentData,
                volumenstromRegler.VentilEinstellung?.GetEinstellungAsString() ?? string.Empty,
                GetValue(volumenstromRegler.RegelDifferenz),
                GetValue(volumenstromRegler.IstDruckVerlust?.InHPa),
                GetValue(volumenstromRegler.KvSollWert?.InM3ProH),
                GetValue(volumenstromRegler.MaximalerDifferenzDruck?.InHPa),
                volumenstromRegler.MaximalerVolumenstrom.InM3ProH,
                volumenstromRegler.MinimalerVolumenstrom.InM3ProH,
                volumenstrom.HasValue ? volumenstromRegler.GetWirkDruckVerlust(volumenstrom.Value).InHPa : 0);
        }
    }
}
