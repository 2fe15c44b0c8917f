/*
 * Converts potable-water and hot-water components of the hydraulic model into result component
 * objects. Each method first builds the shared component data from the component and the
 * pipe-segment-to-pipe mapping. It then looks up the pipe section that holds a port fitting and
 * computes that port's pressure loss in the section's design case for water. Characteristics left
 * unset on the component fall back to values from the potable-water options in
 * _imTrinkwasserOptionen. Product data is read from the technical-data repository only when a
 * designed article is assigned, and nullable quantities are converted to their units and passed to
 * the result constructors, mostly through GetValue.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt32;
using Talrovel.Material.TechnicalData.Verteiler;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    /// <summary>
    /// Hilfsklasse zum Gewinnen der Eigenschaften von Bauteilen der Trinkwasser-Branche.
    /// </summary>
    public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Reports a thermo box, with losses taken at the inlets PwcEingang and PwhcEingang rather
        /// than at outlets as the station methods below do.
        /// </summary>
        private Component GetComponentForThermoBox(Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox.ThermoBox thermoBox, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            ComponentData id = GetComponentData(thermoBox, pipeSement2RohrMapping);
            var teilstreckeCWEingang = TryGetTeilstreckeVonEinbauteil(thermoBox.PwcEingang);
            var teilstreckeWWEingang = TryGetTeilstreckeVonEinbauteil(thermoBox.PwhcEingang);
            // The cold-water loss comes from BerechneDruckverlust, and its hPa value goes to the
            // constructor directly, not through GetValue.
            var druckverlustCw = teilstreckeCWEingang.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, thermoBox.PwcEingang);
            // The hot-water loss uses the design-case data, whose loss may be
            // null. GetValue then receives an absent value.
            var druckverlustWw = teilstreckeWWEingang.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, thermoBox.PwhcEingang);
            // An unset flow temperature falls back to the default flow temperature of the
            // circulation design options, so a box without its own value reports that default in
            // °C.
            var vorlaufTemperatur = thermoBox.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            // An unset spread falls back to the maximum permitted spread, not to a default value,
            // and is reported in Kelvin.
            var spreizung = thermoBox.Merkmale.TemperaturSpreizung ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;
            // The peak-load device count from GetAnzahlGeräteSpitzenlastForThermoBox and the
            // circulation device count are both wrapped by GetValue.
            return new Thermobox(
                id,
                druckverlustCw.InHPa,
                GetValue(druckverlustWw?.InHPa),
                GetValue(GetAnzahlGeräteSpitzenlastForThermoBox(thermoBox.Merkmale)),
                GetValue(thermoBox.AnzahlGeräteZirkulation),
                vorlaufTemperatur.InGradC,
                spreizung.InKelvin);
        }

        /// <summary>
        /// Reports a thermo station from its cold- and hot-water outlets, its overflow-valve flag
        /// and its flow temperature, with no spread, unlike the box and the circulation variant.
        /// </summary>
        private Component GetComponentForThermoStation(Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation.ThermoStation thermoStation, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            ComponentData id = GetComponentData(thermoStation, pipeSement2RohrMapping);
            var teilstreckeCw = TryGetTeilstreckeVonEinbauteil(thermoStation.PwcAusgang);
            var teilstreckeWw = TryGetTeilstreckeVonEinbauteil(thermoStation.PwhAusgang);
            // With ?. a missing section yields a null loss instead of a dereference, so either
            // loss may reach GetValue as null.
            var druckverlustCw = teilstreckeCw?.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, thermoStation.PwcAusgang);
            var druckverlustWw = teilstreckeWw?.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, thermoStation.PwhAusgang);
            var vorlaufTemperatur = thermoStation.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            return new Thermostation(
                id,
                GetValue(druckverlustCw?.InHPa),
                GetValue(druckverlustWw?.InHPa),
                thermoStation.Merkmale.HatÜberströmventil,
                vorlaufTemperatur.InGradC);
        }

        /// <summary>
        /// Extends the thermo station result with a third section at the fitting PwhcEinbauteil and
        /// with the pump's differential pressure and volume flow.
        /// </summary>
        private Component GetComponentForThermoStationMitZirkulation(ThermoStationMitZirkulation thermoStationMitZirkulation, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            ComponentData id = GetComponentData(thermoStationMitZirkulation, pipeSement2RohrMapping);
            var teilstreckeCw = TryGetTeilstreckeVonEinbauteil(thermoStationMitZirkulation.PwcAusgang);
            var teilstreckeWw = TryGetTeilstreckeVonEinbauteil(thermoStationMitZirkulation.PwhAusgang);
            var teilstreckeZirk = TryGetTeilstreckeVonEinbauteil(thermoStationMitZirkulation.PwhcEinbauteil);
            var druckverlustCw = teilstreckeCw?.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, thermoStationMitZirkulation.PwcAusgang);
            var druckverlustWw = teilstreckeWw?.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, thermoStationMitZirkulation.PwhAusgang);
            // The circulation loss uses TryBerechneDruckverlust like the hot-water side, while
            // only the cold side uses BerechneDruckverlust.
            var druckverlustZirk = teilstreckeZirk?.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, thermoStationMitZirkulation.PwhcEinbauteil);
            var vorlaufTemperatur = thermoStationMitZirkulation.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            // As for the thermo box, an unset spread falls back to the maximum permitted spread.
            var temperaturSpreizung = thermoStationMitZirkulation.Merkmale.TemperaturSpreizung ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;
            // Pump head in hPa and volume flow in l/h are nullable on the pump and are wrapped by
            // GetValue like the three losses.
            return new ThermostationMitZirkulation(
                id,
                GetValue(druckverlustCw?.InHPa),
                GetValue(druckverlustWw?.InHPa),
                GetValue(druckverlustZirk?.InHPa),
                GetValue(thermoStationMitZirkulation.Pumpe.PumpenDruckdifferenz?.InHPa),
                GetValue(thermoStationMitZirkulation.Pumpe.Volumenstrom?.InLtrProH),
                thermoStationMitZirkulation.Merkmale.HatÜberströmventil,
                vorlaufTemperatur.InGradC,
                temperaturSpreizung.InKelvin);
        }

        /// <summary>
        /// Reports a distributor's contents volume and Kv value, neither of which depends on a pipe
        /// section.
        /// </summary>
        private Component GetComponentForTrinkwasserVerteiler(TrinkwasserVerteiler trinkwasserVerteiler, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            ComponentData id = GetComponentData(trinkwasserVerteiler, pipeSement2RohrMapping);

            // The article stays null when no designed article is assigned, which makes the volume
            // below null.
            IVerteiler artikel = null;
            if (trinkwasserVerteiler.AusgelegterArtikel != null)
            {
                // The repository is asked for a VerteilerAdapter, which is used here only through
                // IVerteiler.
                artikel = _productData.TechnischeDatenRepository.GetProdukt<VerteilerAdapter>(trinkwasserVerteiler.AusgelegterArtikel);
            }

            var volumenVerteiler = artikel?.GetInhalt().InLtr;

            // A Kv value set on the distributor wins over the article's, and with neither kvWert
            // is null. Example: Merkmale Kv null and article Kv 4.5 m³/h gives 4.5.
            var kvWert = trinkwasserVerteiler.Merkmale.KvWert?.InM3ProH ?? artikel?.KvWert.InM3ProH;
            return new Trinkwasserverteiler(id, GetValue(volumenVerteiler), GetValue(kvWert));
        }

        /// <summary>
        /// Reports a water meter with its maximum, current and nominal pressure losses in hPa and
        /// its nominal flow in l/s.
        /// </summary>
        private Component GetComponentForWasserzähler(Wasserzähler wasserzähler, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var hauptBauteil = wasserzähler.HauptBauteil;
            // The component data and the article lookup use the meter's main component, while the
            // section lookup and the loss use the meter itself.
            ComponentData id = GetComponentData(hauptBauteil, pipeSement2RohrMapping);
            var teilstrecke = TryGetTeilstreckeVonEinbauteil(wasserzähler);
            // The lambda ignores its argument and returns the section found above for whatever
            // part it is given.
            DruckVerlust? druckverlust = DruckverlustUtils.TryGetDruckverlust(wasserzähler, b => teilstrecke);
            var extraParam = wasserzähler.Merkmale;
            IMessZähleinrichtung produkt = null;
            if (hauptBauteil.AusgelegterArtikel != null)
            {
                // The repository lookup is typed as IArmatur, and the result is cast to
                // IMessZähleinrichtung to read its nominal pressure loss.
                produkt = (IMessZähleinrichtung)_productData.TechnischeDatenRepository.GetProdukt<IArmatur>(hauptBauteil.AusgelegterArtikel);
            }

            // A fixed maximum loss on the meter takes precedence. Otherwise the configured maximum
            // for the apparatus type HausZähler applies. Both are taken in hPa.
            var maxDruckverlustInPa = extraParam.FestgelegterMaxDruckverlust?.InHPa ?? _imTrinkwasserOptionen.ApparateDimensionierungsOptionen.GetMaximalerDruckerverlust(ApparateTyp.HausZähler).InHPa;
            var nennDruckverlust = produkt?.NennDruckverlust;
            // Nominal flow prefers the fixed value, then the nominal volume flow of
            // wasserzähler.Produkt, which is a different source from the repository product above;
            // with neither it becomes 0.0 through GetValueOrDefault.
            var nenndurchfluss = (extraParam.FestgelegterNenndurchfluss?.InLtrProSek ?? wasserzähler.Produkt?.NennVolumenstrom?.InLtrProSek).GetValueOrDefault();
            // A loss that could not be determined is reported as 0.0 rather than as absent, unlike
            // the nominal loss passed through GetValue.
            var druckverlustInPa = druckverlust?.InHPa ?? 0.0;
            return new Zähler(
                id,
                maxDruckverlustInPa,
                druckverlustInPa,
                GetValue(nennDruckverlust?.InHPa),
                nenndurchfluss);
        }

        /// <summary>
        /// Reports an apartment transfer station from its cold- and hot-water outlet losses, its
        /// flow temperature and its potable-water Kv value.
        /// </summary>
        private Component GetComponentForWohnungsÜbergabeStation(WohnungsÜbergabeStation wohnungsÜbergabeStation, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            ComponentData id = GetComponentData(wohnungsÜbergabeStation, pipeSement2RohrMapping);
            var teilstreckeCw = TryGetTeilstreckeVonEinbauteil(wohnungsÜbergabeStation.PwcAusgang);
            var teilstreckeWw = TryGetTeilstreckeVonEinbauteil(wohnungsÜbergabeStation.PwhAusgang);
            var druckverlustCw = teilstreckeCw?.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, wohnungsÜbergabeStation.PwcAusgang);
            var druckverlustWw = teilstreckeWw?.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, wohnungsÜbergabeStation.PwhAusgang);
            // As in the thermo station methods, an unset flow temperature takes the default from
            // the circulation design options.
            var vorlaufTemperatur = wohnungsÜbergabeStation.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            // The potable-water Kv value comes only from the characteristics, with no product
            // lookup, and may be null.
            return new Wohnungsübergabestation(
                id,
                GetValue(druckverlustCw?.InHPa),
                GetValue(druckverlustWw?.InHPa),
                vorlaufTemperatur.InGradC,
                GetValue(wohnungsÜbergabeStation.Merkmale.KvWertTrinkwasser?.InM3ProH));
        }
    }
}
