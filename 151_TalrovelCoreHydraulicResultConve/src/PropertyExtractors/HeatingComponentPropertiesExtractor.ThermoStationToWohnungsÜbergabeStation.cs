/*
 * Converts three kinds of decentral heating station from the hydraulic model into result
 * components, using one private method per kind that all follow the same sequence. Each method
 * builds the shared component data from the pipe-segment mapping and resolves the drinking-water
 * hot temperature, using the station's own value or else a default from the calculation options.
 * It then reads the supply and return flow paths, adds their lengths, and takes the mass flow and
 * fluid temperature from the last partial section of the supply path. Values that may be absent
 * pass through GetValue<double>, so its handling of null decides what reaches the result
 * components.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using TrinkwasserErwärmerHeizungMerkmale = Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.TrinkwasserErwärmerHeizungMerkmale;
using WohnungsÜbergabeStationHeizung = Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation.WohnungsÜbergabeStationHeizung;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    /// <summary>
    /// Extractor für Heizungskomponenten Properties.
    /// </summary>
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Builds a Thermostationheizung result component. Its constructor takes plain doubles in
        /// fixed units (metres, litres, kW, kg/h, °C, hPa, l/s, W), so each domain value is
        /// converted with its matching In… property at the call site.
        /// </summary>
        private Component GetComponentForThermoStationHeizung(ThermoStationHeizung thermoStationHeizung,  
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // Chooses between the options' PWH temperature with and without circulation, based on
            // the station's HatZirkulation flag. It runs only when the station has no
            // PwhTemperatur of its own, because it is called on the right-hand side of ?? below.
            Temperatur? GetDefaultPwhTemperatur()
            {
                return thermoStationHeizung.Merkmale.HatZirkulation
                    ? _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation
                    : _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation;
            }

            // The mapping from pipe segments to IRohr is passed on unchanged, so component data
            // resolves pipes the same way for every station kind.
            var ComponentData = GetComponentData(thermoStationHeizung, pipeSement2RohrMapping);

            // A station value always wins. For example, with PwhTemperatur null and HatZirkulation
            // true, the with-circulation option is used. If that option is also null, the result
            // stays null and reaches GetValue as null.
            var defaultPwhTemperatur = thermoStationHeizung.Merkmale.PwhTemperatur ?? GetDefaultPwhTemperatur();

            // Either flow path may be missing, so both results are used only through the
            // null-conditional operator below.
            var ÜbergabeStationVorlaufFließweg = TryGetVorlaufFließweg(thermoStationHeizung);
            var ÜbergabeStationRücklaufFließweg = TryGetRücklaufFließweg(thermoStationHeizung);
            
            // A missing path counts as zero length instead of failing.
            var rohrLaenge = ÜbergabeStationVorlaufFließweg?.Länge ?? Länge.Zero;
            var rohrLaengeRl = ÜbergabeStationRücklaufFließweg?.Länge ?? Länge.Zero;
            
            // Example: a 12 m supply path and a 10 m return path give 22 m. With no return path
            // the total is 12 m, and with neither path it is 0 m.
            var rohrLaengeDoppelt = rohrLaenge + rohrLaengeRl;

            // Only the last partial section of the supply path supplies the mass flow and fluid
            // temperature. If the list is empty, or Teilstrecken is null, teilstrecke is null and
            // both values fall back through GetValue.
            var teilstrecke = ÜbergabeStationVorlaufFließweg?.Teilstrecken?.LastOrDefault();
            
            var teilstreckenErgebnis = teilstrecke?.AuslegungsFall?.GetHeizungsDaten();

            // The arguments are positional, so their order must match the constructor exactly.
            // Merkmale.Leistung is passed in kW and the station's own Leistung in W, and these are
            // two different properties.
            return new Thermostationheizung(
                ComponentData,
                rohrLaengeDoppelt.InMeter,
                rohrLaengeRl.InMeter,
                rohrLaenge.InMeter,
                GetValue<double>(thermoStationHeizung.Merkmale.FestgelegterInhalt?.InLtr),
                GetValue<double>(thermoStationHeizung.Merkmale.Leistung?.InKW),
                GetValue<double>(teilstreckenErgebnis?.Massenstrom.InKgProH),
                GetValue<double>(teilstrecke?.FluidTemperatur?.InGradC),
                GetValue<double>(TryGetDruckverlust(thermoStationHeizung)?.InHPa),
                GetValue<double>(thermoStationHeizung.RücklaufTemperatur?.InGradC),
                thermoStationHeizung.Merkmale.HatÜberströmventil,
                GetValue<double>(defaultPwhTemperatur?.InGradC),
                GetValue<double>(thermoStationHeizung.Merkmale.Spitzendurchfluss?.InLtrProSek),
                GetValue<double>(thermoStationHeizung.Leistung?.InWatt)
            );
        }
        
        /// <summary>
        /// Builds the result for a thermo station with a heating connection. The steps are the same
        /// as for ThermoStationHeizung, but the constructor also receives Merkmale.HeizLeistung in
        /// kW as the first value after the three lengths.
        /// </summary>
        private Component GetComponentForThermoStationHeizungMitHeizungsAnbindung(
            ThermoStationHeizungMitHeizungsAnbindung thermoStationHeizungMitHeizungsAnbindung,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // Uses the same choice of default PWH temperature as the plain thermo station, based
            // on this station's own circulation flag.
            Temperatur? GetDefaultPwhTemperatur()
            {
                return thermoStationHeizungMitHeizungsAnbindung.Merkmale.HatZirkulation
                    ? _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation
                    : _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation;
            }

            var ComponentData = GetComponentData(thermoStationHeizungMitHeizungsAnbindung, pipeSement2RohrMapping);

            var defaultPwhTemperatur = thermoStationHeizungMitHeizungsAnbindung.Merkmale.PwhTemperatur ?? GetDefaultPwhTemperatur();

            // As in the plain thermo station, the paths are looked up for this station instance
            // only, so each station gets its own lengths and section results.
            var ÜbergabeStationVorlaufFließweg = TryGetVorlaufFließweg(thermoStationHeizungMitHeizungsAnbindung);
            var ÜbergabeStationRücklaufFließweg = TryGetRücklaufFließweg(thermoStationHeizungMitHeizungsAnbindung);
            
            var rohrLaenge = ÜbergabeStationVorlaufFließweg?.Länge ?? Länge.Zero;
            var rohrLaengeRl = ÜbergabeStationRücklaufFließweg?.Länge ?? Länge.Zero;
            
            var rohrLaengeDoppelt = rohrLaenge + rohrLaengeRl;

            // The supply path alone determines the last partial section here as well. The return
            // path contributes only its length.
            var teilstrecke = ÜbergabeStationVorlaufFließweg?.Teilstrecken?.LastOrDefault();
            
            var teilstreckenErgebnis = teilstrecke?.AuslegungsFall?.GetHeizungsDaten();

            // HeizLeistung and Merkmale.Leistung are both in kW but are separate properties, and
            // both precede the mass flow in the argument order.
            return new Thermostationheizungmitheizungsanbindung(
                ComponentData,
                rohrLaengeDoppelt.InMeter,
                rohrLaengeRl.InMeter,
                rohrLaenge.InMeter,
                GetValue<double>(thermoStationHeizungMitHeizungsAnbindung.Merkmale.HeizLeistung?.InKW),
                GetValue<double>(thermoStationHeizungMitHeizungsAnbindung.Merkmale.FestgelegterInhalt?.InLtr),
                GetValue<double>(thermoStationHeizungMitHeizungsAnbindung.Merkmale.Leistung?.InKW),
                GetValue<double>(teilstreckenErgebnis?.Massenstrom.InKgProH),
                GetValue<double>(teilstrecke?.FluidTemperatur?.InGradC),
                GetValue<double>(TryGetDruckverlust(thermoStationHeizungMitHeizungsAnbindung)?.InHPa),
                GetValue<double>(thermoStationHeizungMitHeizungsAnbindung.RücklaufTemperatur?.InGradC),
                thermoStationHeizungMitHeizungsAnbindung.Merkmale.HatÜberströmventil,
                GetValue<double>(defaultPwhTemperatur?.InGradC),
                GetValue<double>(thermoStationHeizungMitHeizungsAnbindung.Merkmale.Spitzendurchfluss?.InLtrProSek),
                GetValue<double>(thermoStationHeizungMitHeizungsAnbindung.Leistung?.InWatt)
                );
        }
        
        /// <summary>
        /// Builds the result for an apartment transfer station. Compared with the thermo stations,
        /// the constructor receives no overflow-valve flag and takes two extra trailing values: the
        /// PWÜ return temperature and the heating Kv value.
        /// </summary>
        private Component GetComponentForWohnungsÜbergabeStationHeizung(WohnungsÜbergabeStationHeizung wohnungsÜbergabeStationHeizung,  
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            Temperatur? GetDefaultPwhTemperatur()
            {
                return wohnungsÜbergabeStationHeizung.Merkmale.HatZirkulation
                    ? _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation
                    : _heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation;
            }

            var ComponentData = GetComponentData(wohnungsÜbergabeStationHeizung, pipeSement2RohrMapping);

            // Resolves the PWH temperature the same way as the thermo stations: the station's own
            // value first, then the circulation-dependent option.
            var defaultPwhTemperatur = wohnungsÜbergabeStationHeizung.Merkmale.PwhTemperatur ?? GetDefaultPwhTemperatur();

            var ÜbergabeStationVorlaufFließweg = TryGetVorlaufFließweg(wohnungsÜbergabeStationHeizung);
            var ÜbergabeStationRücklaufFließweg = TryGetRücklaufFließweg(wohnungsÜbergabeStationHeizung);
            
            // The supply and return lengths default to zero independently, so a station that has
            // only one path still reports that path's length.
            var rohrLaenge = ÜbergabeStationVorlaufFließweg?.Länge ?? Länge.Zero;
            var rohrLaengeRl = ÜbergabeStationRücklaufFließweg?.Länge ?? Länge.Zero;
            
            var rohrLaengeDoppelt = rohrLaenge + rohrLaengeRl;

            var teilstrecke = ÜbergabeStationVorlaufFließweg?.Teilstrecken?.LastOrDefault();
            
            // As in the other two methods, a Teilstrecke without AuslegungsFall yields a null
            // result and so the GetValue fallback for the mass flow.
            var teilstreckenErgebnis = teilstrecke?.AuslegungsFall?.GetHeizungsDaten();

            // The PWÜ return temperature falls back to the static
            // WohnungsÜbergabeStationHeizungMerkmale.DefaultPwüRücklaufTemperatur and is read with
            // InGradC directly, not through GetValue. The Kv value is converted to m³/h and may be
            // absent.
            return new Wohnungsübergabestationheizung(
                ComponentData,
                rohrLaengeDoppelt.InMeter,
                rohrLaengeRl.InMeter,
                rohrLaenge.InMeter,
                GetValue<double>(wohnungsÜbergabeStationHeizung.Merkmale.FestgelegterInhalt?.InLtr),
                GetValue<double>(wohnungsÜbergabeStationHeizung.Merkmale.Leistung?.InKW),
                GetValue<double>(teilstreckenErgebnis?.Massenstrom.InKgProH),
                GetValue<double>(teilstrecke?.FluidTemperatur?.InGradC),
                GetValue<double>(TryGetDruckverlust(wohnungsÜbergabeStationHeizung)?.InHPa),
                GetValue<double>(wohnungsÜbergabeStationHeizung.RücklaufTemperatur?.InGradC),
                GetValue<double>(defaultPwhTemperatur?.InGradC),
                GetValue<double>(wohnungsÜbergabeStationHeizung.Merkmale.Spitzendurchfluss?.InLtrProSek),
                GetValue<double>(wohnungsÜbergabeStationHeizung.Leistung?.InWatt),
                (wohnungsÜbergabeStationHeizung.Merkmale.PwüRücklaufTemperatur ?? WohnungsÜbergabeStationHeizungMerkmale.DefaultPwüRücklaufTemperatur).InGradC,
                GetValue<double>(wohnungsÜbergabeStationHeizung.Merkmale.KvWertHeizung?.InM3ProH)
            );
        }
    }
}
