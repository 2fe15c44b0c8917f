/*
 * Turns calculated heating-network parts into result Component objects: radiators, valve
 * radiators, fire-protection collars, placeholder parts, filters, safety valves, distributors,
 * distributor end parts and hydraulic separators. Each method starts from GetComponentData with
 * the pipe-segment-to-pipe mapping. It then adds values read from the part's Merkmale, from its
 * designed product found through TryGetProdukt, and for radiators and distributor end parts from
 * the supply and return flow paths. Optional quantities go through GetValue, so each constructor
 * receives them in one uniform form whether or not they are set.
 */
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Verteiler;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        /// <summary>
        /// Builds a radiator result from its own characteristics and from its two flow paths. The
        /// length passed first is the sum of the supply and return path lengths, followed by the
        /// return length and then the supply length. Mass flow is taken only from the design case
        /// of the supply path's last section. Temperatures come from the last section of each path,
        /// so the return temperature is read from the return path's end.
        /// </summary>
        private Component GetComponentForHeizkörper(HeizKörper heizKörper, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(heizKörper, pipeSement2RohrMapping);
            // Either path may be absent; the null-conditional accesses below then pass
            // GetValue(null) instead of a value.
            var vorlaufFließweg = TryGetVorlaufFließweg(heizKörper);
            var rücklaufFließweg = TryGetRücklaufFließweg(heizKörper);
            // The pressure loss is resolved through TryGetTeilstreckeVonBauteil, which lets the
            // extension find the section that belongs to the radiator.
            var druckverlust = heizKörper.TryGetDruckverlust(TryGetTeilstreckeVonBauteil);
            // Last() throws if an existing path has no sections; only a missing path yields null
            // here.
            var heitzungsDaten = vorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();

            // Arguments are positional, so their order must match the Heizkörper constructor
            // exactly; return length comes before supply length, and return temperature before
            // supply temperature.
            var heatingComponent =
                new Heizkörper(
                    componentData,
                    (GetFließwegLänge(vorlaufFließweg) +
                        GetFließwegLänge(rücklaufFließweg)).InMeter,
                    GetFließwegLänge(rücklaufFließweg).InMeter,
                    GetFließwegLänge(vorlaufFließweg).InMeter,
                    GetValue(heizKörper.Merkmale.FestgelegterInhalt?.InLtr),
                    GetValue(heizKörper.Merkmale.Leistung?.InWatt),
                    GetValue(heitzungsDaten?.Massenstrom.InKgProH),
                    GetValue(rücklaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                    GetValue(vorlaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                    heizKörper.Merkmale.HeizflächenBeschreibung,
                    GetValue(druckverlust?.InHPa),
                    GetValue(heizKörper.Merkmale.ZetaWert?.Value),
                    heizKörper.Merkmale.HeizflächenDokumentName,
                    heizKörper.Merkmale.Etage,
                    heizKörper.Merkmale.HeizflächenNummer,
                    heizKörper.Merkmale.Raumbezeichnung,
                    heizKörper.Merkmale.RaumNummer,
                    GetValue(heizKörper.Merkmale.HeizkörperHöhe?.InMilliMeter),
                    GetValue(heizKörper.Merkmale.HeizkörperLänge?.InMilliMeter),
                    GetValue(heizKörper.Merkmale.HeizkörperTiefe?.InMilliMeter),
                    GetValue(heizKörper.Merkmale.KvWert?.InM3ProH));
            return heatingComponent;
        }

        /// <summary>
        /// Der Ventilheizkörper: die Werte des Heizkörpers und die seines integrierten Thermostatventils.
        /// </summary>
        private Component GetComponentForVentilHeizkörper(VentilHeizkörper ventilHeizkörper, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // Path lengths, temperatures, mass flow and pressure loss are gathered the same way as
            // for a plain radiator, so changes to one method usually belong in both.
            var componentData = GetComponentData(ventilHeizkörper, pipeSement2RohrMapping);
            var vorlaufFließweg = TryGetVorlaufFließweg(ventilHeizkörper);
            var rücklaufFließweg = TryGetRücklaufFließweg(ventilHeizkörper);
            var druckverlust = ventilHeizkörper.TryGetDruckverlust(TryGetTeilstreckeVonBauteil);
            var heitzungsDaten = vorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();
            // Thermostatventil is dereferenced without a null check, so every valve radiator
            // reaching this method must carry a valve.
            var ventil = ventilHeizkörper.Thermostatventil;
            // The product lookup can yield null when no article was designed; the Kvs value is
            // then passed as GetValue(null).
            var ventilProdukt = TryGetProdukt<IArmatur>(ventil.AusgelegterArtikel);

            // Valve setting and article text fall back to an empty string when unset. KvMax and
            // KvMin are read directly instead of through GetValue, so they are used as plain
            // values in every case.
            return new Ventilheizkörper(
                componentData,
                ventil.VentilEinstellung?.GetEinstellungAsString() ?? string.Empty,
                GetValue(ventil.RegelDifferenz),
                (GetFließwegLänge(vorlaufFließweg) + GetFließwegLänge(rücklaufFließweg)).InMeter,
                GetFließwegLänge(rücklaufFließweg).InMeter,
                GetFließwegLänge(vorlaufFließweg).InMeter,
                GetValue(ventilHeizkörper.Merkmale.FestgelegterInhalt?.InLtr),
                GetValue(ventilHeizkörper.Merkmale.Leistung?.InWatt),
                GetValue(heitzungsDaten?.Massenstrom.InKgProH),
                GetValue(rücklaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                GetValue(vorlaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                ventilHeizkörper.Merkmale.HeizflächenBeschreibung,
                GetValue(druckverlust?.InHPa),
                GetValue(ventilHeizkörper.Merkmale.ZetaWert?.Value),
                ventilHeizkörper.Merkmale.HeizflächenDokumentName,
                ventilHeizkörper.Merkmale.Etage,
                ventilHeizkörper.Merkmale.HeizflächenNummer,
                ventilHeizkörper.Merkmale.Raumbezeichnung,
                ventilHeizkörper.Merkmale.RaumNummer,
                GetValue(ventilHeizkörper.Merkmale.HeizkörperHöhe?.InMilliMeter),
                GetValue(ventilHeizkörper.Merkmale.HeizkörperLänge?.InMilliMeter),
                GetValue(ventilHeizkörper.Merkmale.HeizkörperTiefe?.InMilliMeter),
                GetValue(ventil.Ventilautorität?.InProzent),
                GetValue(ventil.MaximalerDifferenzDruck?.InHPa),
                ventil.KvMax.InM3ProH,
                ventil.KvMin.InM3ProH,
                GetValue(ventil.KvIstWert?.InM3ProH),
                GetValue(ventil.KvSollWert?.InM3ProH),
                GetValue(ventilProdukt?.KvsWert?.InM3ProH),
                ventil.AusgelegterArtikel?.ToString() ?? string.Empty);
        }

        /// <summary>
        /// A fire-protection collar contributes only the common component data.
        /// </summary>
        private Component GetComponentForHeizungsBrandSchutzManschette(HeizungsBrandSchutzManschette heizungsBrandSchutzManschette, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var brandschutzmanschette = new Brandschutzmanschette(
                GetComponentData(heizungsBrandSchutzManschette, pipeSement2RohrMapping));
            return brandschutzmanschette;
        }

        /// <summary>
        /// Reports a placeholder part with its Kv value and its pressure loss in hPa.
        /// </summary>
        private Component GetComponentForHeizungsErsatzBauteil(HeizungsErsatzBauteil heizungsErsatzBauteil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(heizungsErsatzBauteil, pipeSement2RohrMapping);

            var armatur = this.TryGetProdukt<IArmatur>(heizungsErsatzBauteil.AusgelegterArtikel);
            var druckverlust = heizungsErsatzBauteil.TryGetDruckverlust(TryGetTeilstreckeVonBauteil);
            // A Kv value fixed on the part takes precedence; only when it is null is the designed
            // product's Kvs value used, and with neither the result is null.
            var kvWert = heizungsErsatzBauteil.Merkmale.FestgelegterKvWert ?? armatur?.KvsWert;
            var heizungsersatzbauteil =
                new Heizungsersatzbauteil(
                    componentData,
                    GetValue(kvWert?.InM3ProH),
                    GetValue(druckverlust?.InHPa));

            return heizungsersatzbauteil;
        }

        /// <summary>
        /// A filter contributes only the common component data.
        /// </summary>
        private Component GetComponentForHeizungsFilter(HeizungsFilter heizungsFilter, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var filter = new Filter(
                GetComponentData(heizungsFilter, pipeSement2RohrMapping));
            return filter;
        }

        /// <summary>
        /// Reports a safety valve with its setting, response pressure in bar and rated output.
        /// Without a product, the response pressure is null and the setting becomes an empty
        /// string.
        /// </summary>
        private Component GetComponentForHeizungsSicherheitsVentil(HeizungsSicherheitsVentil heizungsSicherheitsVentil, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(heizungsSicherheitsVentil, pipeSement2RohrMapping);

            // The response pressure needs the product to be determined, so it stays null when none
            // is assigned.
            Druck? ansprechdruck = heizungsSicherheitsVentil.Produkt == null ?
                (Druck?)null :
                heizungsSicherheitsVentil.GetAnzusetzendenAnsprechDruck(heizungsSicherheitsVentil.Produkt);

            // Captures the response pressure computed above, so it must be called after that
            // assignment.
            string GetVentileinstellung()
            {
                if (heizungsSicherheitsVentil.Produkt == null)
                    return string.Empty;

                // The setting is looked up on the response-pressure characteristic only when a
                // pressure exists and the heat-generator characteristics are present; otherwise
                // null is handed to the formatter.
                var einstellung = ansprechdruck.HasValue && heizungsSicherheitsVentil.Produkt?.WärmeerzeugerKennlinien != null ?
                    heizungsSicherheitsVentil.Produkt.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.GetVentilEinstellung(ansprechdruck.Value).GetEinstellungAsString("F1") :
                    null;
                return VentilEinstellwertUtils.FormatEinstellWert(einstellung);
            }

            // If any link in the chain is null, string.Format receives a null argument and returns
            // an empty string. Otherwise the maximum Y value of the characteristic in kW is
            // rounded to one decimal, for example 24.06 becomes "24.1" using the current culture's
            // separator.
            var bemessungsleistung = string.Format("{0:F1}", heizungsSicherheitsVentil.Produkt?.WärmeerzeugerKennlinien?.Kennlinie?.MaximalerYWert.InKW);

            var heizungsVentil = new Sicherheitsventil(
                componentData,
                GetVentileinstellung(),
                GetValue(ansprechdruck?.InBar),
                bemessungsleistung);

            return heizungsVentil;
        }

        /// <summary>
        /// Reports a thermal distributor. Its pressure loss is the one computed for a
        /// representative sub-part in that sub-part's own section.
        /// </summary>
        private Component GetComponentForHeizungsVerteiler(ThermischerVerteiler heizungsVerteiler, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(heizungsVerteiler, pipeSement2RohrMapping);

            var armatur = this.TryGetProdukt<IVerteiler>(heizungsVerteiler.AusgelegterArtikel);
            // Returns the representative part and, through the out parameter, its section; both
            // are used below without null checks, so a representative must always be found.
            var repräsentantVonVerteiler = heizungsVerteiler.GetRepräsentantVonVerteiler(TryGetTeilstreckeVonBauteil, out var representativesSection);
            // The loss is recalculated in the section's design case, using the fluid from that
            // case's heating data.
            var druckverlustRepräsentantVonVerteiler = representativesSection.AuslegungsFall.BerechneDruckverlust(representativesSection.AuslegungsFall.GetHeizungsDaten().Fluid, repräsentantVonVerteiler);

            var heitzungsverteiler =
                new Heizungsverteiler(
                    componentData,
                    druckverlustRepräsentantVonVerteiler.InHPa,
                    GetValue(heizungsVerteiler.Merkmale.KvWert?.InM3ProH ?? armatur?.KvWert.InM3ProH),
                    GetValue(armatur?.GetInhalt().InLtr));

            return heitzungsverteiler;
        }

        /// <summary>
        /// Reports a floor-heating distributor end part. It gives three pressure losses: the
        /// heating circuits' loss from the characteristics, the design-case loss based on Kv, and
        /// the design-case loss. Path lengths, temperatures and mass flow are built as for
        /// radiators.
        /// </summary>
        private Component GetComponentForHeizungsVerteilerEndBauteil(FußbodenHeizungsVerteilerEndBauteil heizungsVerteiler, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(heizungsVerteiler, pipeSement2RohrMapping);

            var armatur = this.TryGetProdukt<IVerteiler>(heizungsVerteiler.AusgelegterArtikel);
            var vorlaufFließweg = TryGetVorlaufFließweg(heizungsVerteiler);
            var rücklaufFließweg = TryGetRücklaufFließweg(heizungsVerteiler);
            // As with radiators, the mass flow comes only from the supply path's last section.
            var heitzungsDaten = vorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();
            // The per-sub-part volume divides the whole part's volume evenly by the number of
            // sub-parts, for example 6 L over 3 sub-parts gives 2 L each.
            var heizverteilerEndbauteil =
                new Heizungsverteilerendbauteil(
                    componentData,
                    GetValue(heizungsVerteiler.Merkmale.DruckVerlustHeizKreise?.InHPa),
                    GetValue(GetDruckverlustImAuslegungsFallKvWert(heizungsVerteiler)?.InHPa),
                    GetValue(GetDruckverlustImAuslegungsFall(heizungsVerteiler)?.InHPa),
                    (GetFließwegLänge(vorlaufFließweg) +
                        GetFließwegLänge(rücklaufFließweg)).InMeter,
                    GetFließwegLänge(rücklaufFließweg).InMeter,
                    GetFließwegLänge(vorlaufFließweg).InMeter,
                    GetValue(heizungsVerteiler.Merkmale.InhaltHeizKreise?.InLtr),
                    GetValue(armatur?.GetInhalt().InLtr),
                    (heizungsVerteiler.BauteilInhalt / heizungsVerteiler.Unterbauteile.Count()).InLtr,
                    GetValue(heizungsVerteiler.Merkmale.KvWert?.InM3ProH ?? armatur?.KvWert.InM3ProH),
                    GetValue(heizungsVerteiler.Merkmale.LeistungHeizKreise?.InWatt),
                    GetValue(heitzungsDaten?.Massenstrom.InKgProH),
                    GetValue(rücklaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
                    GetValue(vorlaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC));
            return heizverteilerEndbauteil;
        }

        /// <summary>
        /// Reports a hydraulic separator. The internal mass flow comes from the part itself, while
        /// volume, Kv value and cross-section in mm² come from the designed product read as an
        /// IVerteiler. Without a product, those three are passed as GetValue(null).
        /// </summary>
        private Component GetComponentForHydraulicheWeiche(HydraulischeWeiche hydraulischeWeiche, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var heizungsArmatur = this.TryGetProdukt<IVerteiler>(hydraulischeWeiche.AusgelegterArtikel);

            var heizungsArmaturData =
                new Hydraulischeweiche(
                    GetComponentData(hydraulischeWeiche, pipeSement2RohrMapping),
                    GetValue(hydraulischeWeiche.InternerMassenstrom?.InKgProH),
                    GetValue(heizungsArmatur?.GetInhalt().InLtr),
                    GetValue(heizungsArmatur?.KvWert.InM3ProH),
                    GetValue(heizungsArmatur?.Querschnitt.InQuadratMillimeter));

            return heizungsArmaturData;
        }
    }
}
