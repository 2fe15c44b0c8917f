/*
 * Turns calculated heating components into result components: differential pressure regulators,
 * three-way mixers, injection valves, floor heating circuits, and floor-heating return fittings
 * and thermostat valves. Every method first builds the shared component data from the
 * pipe-segment-to-pipe mapping. It then reads the component's calculated values in fixed units
 * (hPa, m³/h, °C, m, litres, W) and passes them positionally to the matching result constructor.
 * Pressure losses are computed from the volume flow of the design case of the section found for
 * the component, and stay null when no section is found.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class HeatingComponentPropertiesExtractor :
        ComponentPropertiesExtractor
    {
        /// <summary>
        /// Collects the regulator's settings, actual and target pressures, Kv values and limits in
        /// the order the Differenzdruckregler constructor expects them.
        /// </summary>
        private Component GetComponentForDifferenzdruckRegler(DifferenzdruckRegler differenzdruckRegler, IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(differenzdruckRegler, pipeSement2RohrMapping);

            // The setting is calculated by the regulator itself rather than read from a stored
            // value; when that calculation yields null, an empty string is passed.
            var thermostatischeDifferenzdruckventilEinstellung = differenzdruckRegler.BerechneDifferenzdruckVentileinstellung()?.GetEinstellungAsString("F1") ?? string.Empty;

            // The stored valve setting, as opposed to the calculated one above, falls back to an
            // empty string when unset.
            var handsollwert = differenzdruckRegler.VentilEinstellung?.GetEinstellungAsString("F1") ?? string.Empty;

            // Valve authority in percent fills this slot; the optional values from here on pass
            // through GetValue.
            var istMaximaleHeizlast = GetValue(differenzdruckRegler.Ventilautorität?.InProzent);
            var differenzdruckIstwert = GetValue(differenzdruckRegler.DifferenzDruckIstWert?.InHPa);
            var hinterdruckIstwert = GetValue(differenzdruckRegler.HinterDruckDifferenzIst?.InHPa);
            var differenzDruckSollWert = GetValue(differenzdruckRegler.DifferenzDruckSollWert?.InHPa);
            var hinterdruckSollWert = GetValue(differenzdruckRegler.HinterDruckDifferenzSoll?.InHPa);
            var kvIstWert = GetValue(differenzdruckRegler.KvIstWert?.InM3ProH);
            var kvSollWert = GetValue(differenzdruckRegler.KvSollWert?.InM3ProH);
            var maximaleDifferenzdruck = GetValue(differenzdruckRegler.MaximalerDifferenzDruck?.InHPa);
            var minimaleDifferenzdruck = GetValue(differenzdruckRegler.MinimalerDifferenzdruck?.InHPa);
            // KvMax and KvMin are read directly, without the null-conditional access used for the
            // values above.
            var maxKv = differenzdruckRegler.KvMax.InM3ProH;
            var minKv = differenzdruckRegler.KvMin.InM3ProH;

            return new Differenzdruckregler(
                componentData,
                thermostatischeDifferenzdruckventilEinstellung,
                handsollwert,
                istMaximaleHeizlast,
                differenzdruckIstwert,
                hinterdruckIstwert,
                differenzDruckSollWert,
                hinterdruckSollWert,
                kvIstWert,
                kvSollWert,
                maximaleDifferenzdruck,
                minimaleDifferenzdruck,
                maxKv,
                minKv);
        }


        /// <summary>
        /// Reads the mixer's Kvs from its designed product and its set temperatures from the
        /// calculation options.
        /// </summary>
        private Component GetComponentForDreiWegeMischer(DreiWegeMischer dreiWegeMischer, IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(dreiWegeMischer, pipeSement2RohrMapping);

            // The designed article is only used if it is a regulating valve with actuator;
            // otherwise this is null and the Kvs value below comes from a null input.
            var regelungsArmatur = TryGetProdukt<Talrovel.Material.TechnicalData.HeizungsArmaturen.IRegelungsArmaturMitAntrieb>(dreiWegeMischer.AusgelegterArtikel);

            // The circuit type is passed as its description text, or as an empty string when no
            // circuit type is set.
            var boesteSchaltung = dreiWegeMischer.SchaltungsArt?.GetDescription() ?? string.Empty;
            var antriebsArt = dreiWegeMischer.Merkmale.AntriebsArt?.ToString() ?? string.Empty;

            // The set temperatures depend on the system temperature options; when the mixer yields
            // none, 0 °C is passed instead.
            var ruecklauftemperatur = dreiWegeMischer.TryGetEingestellteRücklaufTemperatur(_heizungBerechnungsOptions.SystemTemperaturOptions)?.InGradC ?? 0;
            var vorlauftemperatur = dreiWegeMischer.TryGetEingestellteVorlaufTemperatur(_heizungBerechnungsOptions.SystemTemperaturOptions)?.InGradC ?? 0;

            var kvswert = GetValue(regelungsArmatur?.KvsWert?.InM3ProH);
            return new Dreiwegemischer(componentData, kvswert, boesteSchaltung, ruecklauftemperatur, vorlauftemperatur, antriebsArt);
        }


        /// <summary>
        /// Reports the injection valve's setting, its pressure loss at design flow and its Kv
        /// figures.
        /// </summary>
        private Component GetComponentForEinspritzventil(Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Einspritzventil einspritzventil, IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(einspritzventil, pipeSement2RohrMapping);
            // The setting string may be null here when the valve has no setting;
            // VentilEinstellwertUtils formats whatever comes back.
            var ventileinstellung = VentilEinstellwertUtils.FormatEinstellWert(einspritzventil.VentilEinstellung?.GetEinstellungAsString("F1"));

            // The section is looked up from the valve's flow segment, not from the valve object,
            // and the pressure loss below is computed on that segment.
            var teilstreckeEinspritzventil = TryGetTeilstreckeVonBauteil(einspritzventil.VorlaufSegment);

            var volumenstrom = teilstreckeEinspritzventil?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // With no section there is no design volume flow, so the pressure loss stays null
            // rather than being computed.
            var druckverlust = volumenstrom is null ? (DruckVerlust?)null : einspritzventil.VorlaufSegment.BerechneDruckverlust(volumenstrom.Value);

            var druckverlustInHpa = GetValue(druckverlust?.InHPa);
            var kvIstWert = GetValue(einspritzventil.KvIstWert?.InM3ProH);
            var kvSollwert = GetValue(einspritzventil.KvSollWert?.InM3ProH);
            // Takes the maximum permissible pressure loss in hPa.
            var maxKvWert = GetValue(einspritzventil.MaximalZulässigerDruckVerlust?.InHPa);

            var maxZulKvWert = einspritzventil.KvMax.InM3ProH;
            var minZulKvWert = einspritzventil.KvMin.InM3ProH;


            return new Einspritzventil(componentData, ventileinstellung, druckverlustInHpa, kvIstWert, kvSollwert, maxKvWert, maxZulKvWert, minZulKvWert);
        }

        /// <summary>
        /// Derives lengths, flow and temperatures of a floor heating circuit from its supply and
        /// return flow paths, and copies the rest from its attributes.
        /// </summary>
        private Component GetComponentForFußbodenHeizung(FußbodenHeizung fußbodenHeizung, IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(fußbodenHeizung, pipeSement2RohrMapping);
            // Either flow path may be null; the null-conditional reads below then produce null
            // inputs to GetValue.
            var vorlauffließweg = TryGetVorlaufFließweg(fußbodenHeizung);
            var rücklauffließweg = TryGetRücklaufFließweg(fußbodenHeizung);

            // TryGetTeilstreckeVonBauteil is handed over as the lookup the circuit uses to find
            // its sections.
            var istDruckverlust = fußbodenHeizung.TryGetDruckverlust(TryGetTeilstreckeVonBauteil);

            // Design data come from the last section of the supply path; Last() throws if a
            // non-null path has no sections.
            var vorlaufTeilstreckenErgebnis = vorlauffließweg is null
                ? null
                : vorlauffließweg.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();

            // Total length is supply plus return, e.g. 12 m supply and 11 m return give 23 m.
            var länge = GetFließwegLänge(vorlauffließweg) + GetFließwegLänge(rücklauffließweg);

            // The three lengths are passed as total, return only and supply only, in that order.
            var länge1 = länge.InMeter;
            var länge2 = GetFließwegLänge(rücklauffließweg).InMeter;
            var länge3 = GetFließwegLänge(vorlauffließweg).InMeter;

            // This length comes from the circuit's own attributes, independent of the flow paths.
            var länge4 = GetValue(fußbodenHeizung.Merkmale.Länge?.InMeter);

            var wasserinhalt = GetValue(fußbodenHeizung.Merkmale.FestgelegterInhalt?.InLtr);
            var leistung = GetValue(fußbodenHeizung.Merkmale.Leistung?.InWatt);
            var massenstrom = GetValue(vorlaufTeilstreckenErgebnis?.Massenstrom.InKgProH);

            // Outlet temperature is the fluid temperature of the last return section; inlet
            // temperature below uses the last supply section in the same way.
            var austrittstemperatur = GetValue(rücklauffließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC);

            // Pipe spacing is given separately for the occupied zone and the edge zone.
            var teilung1 = GetValue(fußbodenHeizung.Merkmale.TeilungAufenthaltszone);
            var teilung2 = GetValue(fußbodenHeizung.Merkmale.TeilungRandzone);

            var eintrittstemperatur = GetValue(vorlauffließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC);

            // The designed article is passed as its text form, or as an empty string when none is
            // assigned.
            var fussbodenheizung = (fußbodenHeizung.AusgelegterArtikel?.ToString()) ?? "";
            var heizflächenbeschreibung = fußbodenHeizung.Merkmale.HeizflächenBeschreibung;
            var istdruckverlust = GetValue(istDruckverlust?.InHPa);
            var heizflächenDokumentname = fußbodenHeizung.Merkmale.HeizflächenDokumentName;
            var etage = fußbodenHeizung.Merkmale.Etage;
            var heizflächennummer = fußbodenHeizung.Merkmale.HeizflächenNummer;
            var raumbezeichnung = fußbodenHeizung.Merkmale.Raumbezeichnung;
            var raumnummer = fußbodenHeizung.Merkmale.RaumNummer;
            var leitungsInnendurchmesser = GetValue(fußbodenHeizung.Merkmale.InnenDurchmesser?.InMilliMeter);
            var rWert = GetValue(fußbodenHeizung.Merkmale.RWert?.InHPaProM);

            return new Fußbodenheizung(
                componentData,
                länge1,
                länge2,
                länge3,
                länge4,
                wasserinhalt,
                leistung,
                massenstrom,
                austrittstemperatur,
                teilung1,
                teilung2,
                eintrittstemperatur,
                fussbodenheizung,
                heizflächenbeschreibung,
                istdruckverlust,
                heizflächenDokumentname,
                etage,
                heizflächennummer,
                raumbezeichnung,
                raumnummer,
                leitungsInnendurchmesser,
                rWert);
        }


        /// <summary>
        /// Reports the return fitting's pressure loss at design flow and a Kv text.
        /// </summary>
        private Component GetComponentForFußbodenheizungsRücklaufverschraubung(
            FußbodenheizungsRücklaufverschraubung rücklaufverschraubung,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(rücklaufverschraubung, pipeSement2RohrMapping);

            // The section is looked up from the fitting component itself.
            var teilstreckeRuecklaufverschraubung = TryGetTeilstreckeVonBauteil(rücklaufverschraubung);

            var volumenstrom = teilstreckeRuecklaufverschraubung?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            var druckverlust = volumenstrom is null ? (DruckVerlust?)null : rücklaufverschraubung.Rücklaufverschraubung.BerechneDruckverlust(volumenstrom.Value);

            // The Kv text ends up as the actual Kv when there is one, as "offen" when there is
            // design flow but no target Kv, and as an empty string otherwise.
            string? kvWert = null;

            if (volumenstrom is not null)
            {
                if (rücklaufverschraubung.Rücklaufverschraubung.KvSollWert is null) 
                { 
                    kvWert = "offen";
                }
            }

            // Checked after the "offen" case so an actual Kv always overrides it; e.g. 0.456 m³/h
            // becomes "0.46" with the "F2" format, using the current culture's decimal separator.
            if (rücklaufverschraubung.Rücklaufverschraubung.KvIstWert is not null)
            {
               kvWert = rücklaufverschraubung.Rücklaufverschraubung.KvIstWert.Value.InM3ProH.ToString("F2");
            }

            return new Fußbodenheizungsrücklaufverschraubung(
                componentData,
                GetValue(druckverlust?.InHPa),
                kvWert ?? string.Empty);
        }

        /// <summary>
        /// Reports the thermostat valve's pressure loss at design flow together with its target Kv.
        /// </summary>
        private Component GetComponentForFußbodenheizungsThermostatventil(
            FußbodenheizungsThermostatventil fußbodenheizungsThermostatventil,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(fußbodenheizungsThermostatventil, pipeSement2RohrMapping);

            var teilstreckeThermostatventil = TryGetTeilstreckeVonBauteil(fußbodenheizungsThermostatventil);

            var volumenstrom = teilstreckeThermostatventil?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
            // The loss is computed on the inner thermostat valve, and only when the section lookup
            // produced a volume flow.
            var druckverlust = volumenstrom is null ? (DruckVerlust?)null : fußbodenheizungsThermostatventil.Thermostatventil.BerechneDruckverlust(volumenstrom.Value);

            var druckverlustInHpa = GetValue(druckverlust?.InHPa);
            // The target Kv is reported here, not the actual Kv.
            var kvWert = GetValue(fußbodenheizungsThermostatventil.Thermostatventil.KvSollWert?.InM3ProH);

            return new Fußbodenheizungsthermostatventil(
                componentData,
                druckverlustInHpa,
                kvWert);
        }
    }
}
