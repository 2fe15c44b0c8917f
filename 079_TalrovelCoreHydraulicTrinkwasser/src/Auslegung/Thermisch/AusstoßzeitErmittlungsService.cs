/*
 * Works out how long a tap must run, and how much water it must flush, before water at an
 * acceptable temperature arrives. The outlet flow comes from BerechneZapfvolumenstrom, using the
 * fitting's upper flow rating and a pressure chosen by the calculation mode. Stagnation
 * temperatures come from a first-order heat-exchange model between pipe water and its
 * surroundings, using the heat transfer coefficient from the injected heat-loss service.
 * BerechneZapfprofil combines the two into a stepwise time–temperature profile over a chosen run
 * of sections. Only the flow mode is written back to the route.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch
{
    /// <summary>
    /// Holds no state of its own besides the heat-loss service, so one instance can serve any
    /// number of routes.
    /// </summary>
    public class AusstoßzeitErmittlungsService : IAusstoßzeitErmittlungsService
    {
        /// <summary>
        /// Supplies the per-metre heat transfer coefficient of pipe plus insulation used by both
        /// temperature formulas.
        /// </summary>
        private readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;

        public AusstoßzeitErmittlungsService(IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService, INormVolumenstromRepository normVolumenstromRepository)
        {
            _wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
            // The repository goes to a static member of EntnahmeFließweg instead of a field of
            // this service.
            EntnahmeFließweg.CheckSetNormVolumenstromRepository(normVolumenstromRepository);
        }

        /// <summary>
        /// Sums the contents of the sections that must be flushed; with no such sections the sum is
        /// zero.
        /// </summary>
        public Volumen GetZuSpülendesVolumenBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, Temperatur maxTemperatur, TimeSpan maxStagnationszeit)
        {
            var zuSpülendeTeilstrecken = GetZuSpülendeTeilstreckenBeiKaltwasser(fließweg, maxTemperatur, maxStagnationszeit);
            var zuSpülendesVolumen = zuSpülendeTeilstrecken.Sum(t => t.Inhalt);
            return zuSpülendesVolumen;
        }

        public TimeSpan GetAusstoßzeitBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, Temperatur maxTemperatur, TimeSpan maxStagnationszeit)
        {
            var zuSpülendesVolumen = GetZuSpülendesVolumenBeiKaltwasser(fließweg, maxTemperatur, maxStagnationszeit);
            // ZapfVolumenstrom must hold a value here; only an explicit zero is answered with
            // TimeSpan.MaxValue, meaning the target is never reached.
            if (fließweg.ZapfVolumenstrom == Volumenstrom.Zero)
                return TimeSpan.MaxValue;
            var ausstoßzeit = zuSpülendesVolumen / fließweg.ZapfVolumenstrom.Value;
            return ausstoßzeit;
        }

        /// <summary>
        /// Every mode first requires a non-zero upper flow rating on the consumer's product,
        /// otherwise zero is returned. The modes differ only in the pressure fed to the fitting
        /// characteristic. An early return leaves AusstoßzeitBerechnungsArt on the route unchanged,
        /// and an unlisted mode leaves the flow at zero.
        /// </summary>
        public virtual Volumenstrom BerechneZapfvolumenstrom(IPwcPwhEntnahmeFließweg fließweg, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            var verbraucher = fließweg.GetVerbraucher();

            var zapfVolumenstrom = Volumenstrom.Zero;

            switch (ausstoßzeitBerechnungsArt)
            {
                case AusstoßzeitBerechnungsArt.VolumenstromBeiFließdruck:
                    if (verbraucher.Produkt?.ObererDurchfluss == null || verbraucher.Produkt.ObererDurchfluss == Volumenstrom.Zero)
                        return Volumenstrom.Zero;

                    // Uses the route's actual flowing pressure; zero or negative pressure yields
                    // no flow.
                    var fließdruck = fließweg.GetFließdruck();
                    if (fließdruck <= Druck.Zero)
                        return Volumenstrom.Zero;

                    zapfVolumenstrom = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(verbraucher.Produkt.ObererDurchfluss.Value, fließdruck);
                    break;

                case AusstoßzeitBerechnungsArt.VolumenstromBeiRuhedruck:
                    {
                        if (verbraucher.Produkt?.ObererDurchfluss == null || verbraucher.Produkt.ObererDurchfluss == Volumenstrom.Zero)
                            return Volumenstrom.Zero;

                        var geodätischeHöhendifferenz = fließweg.GetGeodätischeHöhendifferenz();
                        // Takes the minimum supply pressure, converted through hPa into Druck,
                        // minus the static pressure of the height difference. Unlike the
                        // VolumenstromBeiFließdruck branch, exactly zero pressure is still passed to the
                        // characteristic.
                        var fließdruck2 = Druck.FromHPa(fließweg.GetMindestVersorgungsdruck().InHPa) - DruckVerlust.FromHeight(geodätischeHöhendifferenz);
                        if (fließdruck2 < Druck.Zero)
                            return Volumenstrom.Zero;

                        zapfVolumenstrom = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(verbraucher.Produkt.ObererDurchfluss.Value, fließdruck2);
                        break;
                    }

                case AusstoßzeitBerechnungsArt.VolumenstromVr:
                    {
                        if (verbraucher.Produkt?.ObererDurchfluss == null || verbraucher.Produkt.ObererDurchfluss == Volumenstrom.Zero)
                            return Volumenstrom.Zero;
                        // Converts the route's minimum flowing pressure into the pressure the
                        // characteristic expects, then evaluates it like the other modes.
                        var druckBeiMindestfliessdruck = EntnahmeArmaturKennline.GetBerechnungsDruck(fließweg.GetMindestFließDruck());
                        zapfVolumenstrom = EntnahmeArmaturKennline.BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(verbraucher.Produkt.ObererDurchfluss.Value, druckBeiMindestfliessdruck);
                        break;
                    }
            }

            // Records the mode on the route only when a flow was actually computed.
            fließweg.AusstoßzeitBerechnungsArt = ausstoßzeitBerechnungsArt;

            // A flow limiter on the product caps the result, e.g. 0.25 l/s from the characteristic
            // with a 0.15 l/s limiter gives 0.15 l/s.
            if (verbraucher.Produkt?.DurchflussMengenBegrenzung != null)
            {
                if (verbraucher.Produkt.DurchflussMengenBegrenzung.Value < zapfVolumenstrom)
                    zapfVolumenstrom = verbraucher.Produkt.DurchflussMengenBegrenzung.Value;
            }

            return zapfVolumenstrom;
        }

        /// <summary>
        /// The flow is recomputed here rather than taken from the route.
        /// </summary>
        public TimeSpan BerechneZeitspanneFürDurchfluss(IPwcPwhEntnahmeFließweg fließweg, Volumen durchflussVolumen, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            var volumenstrom = BerechneZapfvolumenstrom(fließweg, ausstoßzeitBerechnungsArt);
            // As in GetAusstoßzeitBeiKaltwasser, a zero flow means the volume is never reached.
            if (volumenstrom == Volumenstrom.Zero)
                return TimeSpan.MaxValue;
            var m3ProSek = volumenstrom.InLtrProSek;
            // Litres divided by litres per second gives seconds.
            return TimeSpan.FromSeconds(durchflussVolumen.InLtr / m3ProSek);
        }

        public List<KeyValuePair<Teilstrecke, WertePaar>> BerechneZapfprofilBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            // Takes every section of the route in reverse order, circulating or not.
            var zapfTeilstreckenMitAusgabauBeiKaltwasser = fließweg.Teilstrecken.Reverse().Cast<Teilstrecke>().ToArray();
            return BerechneZapfprofil(fließweg, zapfTeilstreckenMitAusgabauBeiKaltwasser, maxStagnationszeit, ausstoßzeitBerechnungsArt);
        }

        public List<KeyValuePair<Teilstrecke, WertePaar>> BerechneNichtZirkulierendesPwhZapfprofil(IPwcPwhEntnahmeFließweg fließweg, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            // Limited to the trailing run of non-circulating hot-water sections.
            var zapfTeilstreckenBeiKaltwasser = GetZuSpülendeTeilstreckenPwh(fließweg).ToArray();
            return BerechneZapfprofil(fließweg, zapfTeilstreckenBeiKaltwasser, maxStagnationszeit, ausstoßzeitBerechnungsArt);
        }

        public List<KeyValuePair<Teilstrecke, WertePaar>> BerechnePwhZapfprofil(IPwcPwhEntnahmeFließweg fließweg, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            // Takes the trailing run of hot-water sections, including circulating ones, whose
            // outlet temperature BerechneZapfprofil then uses.
            var zapfTeilstrecken = fließweg.Teilstrecken.Reverse().TakeWhile(t => t.Medium == Medium.PWH).Cast<Teilstrecke>().ToArray();
            return BerechneZapfprofil(fließweg, zapfTeilstrecken, maxStagnationszeit, ausstoßzeitBerechnungsArt);
        }

        /// <summary>
        /// Inverts the exponential model of BerechneTemperatur: t = −(c·ρ·V/U)·ln((Tu−Tz)/(Tu−Ts)),
        /// with V the water volume per metre and U per metre and Kelvin. For example, Tu 25 °C, Ts
        /// 10 °C and Tz 20 °C give a ratio of 1/3, so t equals the time constant times 1.099.
        /// </summary>
        public TimeSpan GetTemperaturÄnderungsZeit(Teilstrecke teilstrecke, Temperatur startTemperaturTeilstrecke
            , Temperatur zielTemperaturTeilstrecke) //nur instätionäre Erwärmung
        {
            if (zielTemperaturTeilstrecke == startTemperaturTeilstrecke)
                return TimeSpan.Zero;
            var umgebungsTemperatur = teilstrecke.UmgebungsTemperatur.Value;
            var temperaturdifferenzUmgebung = umgebungsTemperatur - startTemperaturTeilstrecke;
            var wärmeDurchgungskoeffizientRohr = _wärmeVerlusteBerechnungsService.BerechneWärmeDurchgangskoeffizient(teilstrecke.Rohr, teilstrecke.Dämmung);
            // Density is always taken at 20 °C, whatever the water temperature.
            var sekunden =
                -((Wasser.Fluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin * Wasser.Fluid.GetDichte(Temperatur.FromGradC(20)).InKgProM3 * Volumen.FromLtr(teilstrecke.Rohr.InhaltInLiterProMeter).InM3) /
                  wärmeDurchgungskoeffizientRohr.InWattProMeterKelvin) *
                Math.Log((umgebungsTemperatur - zielTemperaturTeilstrecke) / temperaturdifferenzUmgebung);

            // A target at or beyond ambient makes the logarithm infinite or NaN, and a target on
            // the wrong side of the start gives a negative time; all of these become
            // TimeSpan.MaxValue.
            if (!double.IsInfinity(sekunden) && !double.IsNaN(sekunden) && sekunden >= 0)
                return TimeSpan.FromSeconds(sekunden);
            return TimeSpan.MaxValue;
        }

        /// <summary>
        /// Water starting at the cold inlet temperature approaches ambient as T = Tu − (Tu −
        /// Tk)·e^(−U·t/(c·ρ·V)). With an exponent of −1, Tu 25 °C and Tk 10 °C give 25 − 15·0.368 ≈
        /// 19.5 °C.
        /// </summary>
        public virtual Temperatur BerechneTemperatur(Teilstrecke teilstrecke, TimeSpan stagnationszeit)
        {
            var umgebungsTemperatur = teilstrecke.UmgebungsTemperatur.Value;
            // Falls back to the section's design temperature when no summer inlet temperature is
            // set; if neither is set, .Value throws.
            var kaltWasserEintrittsTemperatur = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer ?? teilstrecke.AuslegungsTemperatur;

            // A zero-length section has nothing to warm, so it keeps the inlet temperature.
            if (teilstrecke.Länge == Länge.Zero)
                return kaltWasserEintrittsTemperatur.Value;

            var temperaturdifferenz = umgebungsTemperatur - kaltWasserEintrittsTemperatur.Value;

            var wärmeDurchgungskoeffizientRohr = _wärmeVerlusteBerechnungsService.BerechneWärmeDurchgangskoeffizient(teilstrecke.Rohr, teilstrecke.Dämmung);
            var exponent = -wärmeDurchgungskoeffizientRohr.InWattProMeterKelvin * stagnationszeit.TotalSeconds /
                           (Wasser.Fluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin * Wasser.Fluid.GetDichte(Temperatur.FromGradC(20)).InKgProM3 * Volumen.FromLtr(teilstrecke.Rohr.InhaltInLiterProMeter).InM3);

            return umgebungsTemperatur - temperaturdifferenz * Math.Pow(Math.E, exponent);
        }

        public Temperatur BerechneStagnationsTemperatur(Teilstrecke teilstrecke, TimeSpan stagnationszeit, bool stagnationAuchFürGespültePwcTeilstreckenBerechnen)
        {
            // A circulating cold-water section is held at its fluid temperature and does not
            // stagnate.
            if (teilstrecke.IstZirkulierend && teilstrecke.Medium.IstKaltesTrinkwasserGewerksMedium())
                return teilstrecke.FluidTemperatur.Value;

            var trinkwasserDaten = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();
            // When the flag is false, flushed cold-water sections are assumed to hold fresh inlet
            // water at the summer inlet temperature.
            if (!stagnationAuchFürGespültePwcTeilstreckenBerechnen)
            {
                if (trinkwasserDaten.IstGespült == true && teilstrecke.Medium.IstKaltesTrinkwasserGewerksMedium())
                    return trinkwasserDaten.KaltWasserEintrittsTemperaturSommer.Value;
            }

            return BerechneTemperatur(teilstrecke, stagnationszeit);
        }

        private IEnumerable<Teilstrecke> GetZuSpülendeTeilstreckenBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, Temperatur maxTemperatur, TimeSpan maxStagnationszeit)
        {
            // Walks back from the end of Teilstrecken while sections neither circulate nor are
            // flushed. An unset IstGespült also stops the walk, because null == false is false.
            // The run is then reversed back into route order.
            var zapfTeilstreckenPWCMitAusgabauBeiKaltwasser = fließweg.Teilstrecken.Reverse().TakeWhile(t => !t.IstZirkulierend && t.AuslegungsFall.GetTrinkwasserDaten().IstGespült == false).Reverse().ToArray();
            // Lazily takes the leading sections that stay below maxTemperatur after stagnation.
            // Except removes them, leaving the first too-warm section and everything after it.
            // Except also drops duplicates, and every enumeration repeats the temperature
            // calculations.
            var temperaturenBeiKaltwasser = zapfTeilstreckenPWCMitAusgabauBeiKaltwasser.TakeWhile(t => BerechneStagnationsTemperatur(t, maxStagnationszeit, false) < maxTemperatur);

            var zuSpülendeTeilstrecken = zapfTeilstreckenPWCMitAusgabauBeiKaltwasser.Except(temperaturenBeiKaltwasser);
            return zuSpülendeTeilstrecken;
        }

        private IEnumerable<Teilstrecke> GetZuSpülendeTeilstreckenPwh(IPwcPwhEntnahmeFließweg fließweg)
        {
            // Circulating hot sections stay warm, so only the non-circulating tail needs flushing.
            var teilstreckenAb60Grad = fließweg.Teilstrecken.Reverse().TakeWhile(t => !t.IstZirkulierend && t.Medium == Medium.PWH);
            return teilstreckenAb60Grad;
        }

        /// <summary>
        /// Returns null when no flow can be drawn or when a non-flushed, non-circulating
        /// circulation line is in the run; an empty run gives an empty list.
        /// </summary>
        private List<KeyValuePair<Teilstrecke, WertePaar>> BerechneZapfprofil(IPwcPwhEntnahmeFließweg fließweg, Teilstrecke[] zapfTeilstrecken, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt)
        {
            var zapfVolumenstrom = BerechneZapfvolumenstrom(fließweg, ausstoßzeitBerechnungsArt);
            if (zapfVolumenstrom == Volumenstrom.Zero)
                return null;
            if (zapfTeilstrecken.Any(ts => ts.Medium == Medium.PWH_C && ts.AuslegungsFall.GetTrinkwasserDaten().IstGespült == false && !ts.IstZirkulierend))
                return null;
            var zapfProfil = new List<KeyValuePair<Teilstrecke, WertePaar>>();

            if (zapfTeilstrecken.Any())
            {
                var aktuelleZeit = TimeSpan.Zero;
                // Each section adds two points with the same temperature, at the time its water
                // starts and stops leaving the tap, producing a step profile. The first element of
                // the array is treated as the water that arrives first.
                foreach (var t in zapfTeilstrecken)
                {
                    double temperatur;
                    if (!t.IstZirkulierend)
                        temperatur = BerechneStagnationsTemperatur(t, maxStagnationszeit, false).InGradC;
                    else
                    {
                        // A circulating section uses the outlet temperature of its circulation
                        // operating case for the section's medium, instead of a stagnation value.
                        var ausgangsTemperatur = t.GetTeilstreckenDatenDesBetriebsFalls(GetZirkulationsBetriebsFall(t.Medium)).GetTrinkwasserDaten().AusgangsTemperatur;
                        if (!ausgangsTemperatur.HasValue)
                            throw new Exception($"Das Zapfprofil kann nicht berechnet werden, weil die Ausgangstemperatur der Zirkulationsteilstrecke '{t}' nicht gesetzt ist.");
                        temperatur = ausgangsTemperatur.Value.InGradC;
                    }

                    zapfProfil.Add(new KeyValuePair<Teilstrecke, WertePaar>(t, new WertePaar(aktuelleZeit.TotalSeconds, temperatur)));
                    // For example, 0.5 l of content at 0.25 l/s adds 2 s.
                    aktuelleZeit += t.Inhalt / zapfVolumenstrom; //Zeitänderung bei maximalem Zapfvolumenstrom
                    zapfProfil.Add(new KeyValuePair<Teilstrecke, WertePaar>(t, new WertePaar(aktuelleZeit.TotalSeconds, temperatur)));
                }

                // The last array element borders the supply; the final point shows the fresh water
                // arriving after all listed sections are drained.
                var ersteTeilstrecke = zapfTeilstrecken.Last();

                switch (fließweg.Medium)
                {
                    case Medium.PWC:
                    case Medium.KaltwasserZirkulation:
                    case Medium.PWCMitNachtSpeicher:
                        // Cold media end at the summer inlet temperature; any other medium adds no
                        // final point.
                        var temp = ersteTeilstrecke.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer.Value;
                        zapfProfil.Add(new KeyValuePair<Teilstrecke, WertePaar>(ersteTeilstrecke, new WertePaar(aktuelleZeit.TotalSeconds, temp.InGradC)));
                        break;
                    case Medium.PWH:
                        var temp2 = ersteTeilstrecke.AuslegungsTemperatur.Value;
                        zapfProfil.Add(new KeyValuePair<Teilstrecke, WertePaar>(ersteTeilstrecke, new WertePaar(aktuelleZeit.TotalSeconds, temp2.InGradC)));
                        break;
                }
            }

            return zapfProfil;
        }

        /// <summary>
        /// Cold media share the PWC circulation case and hot water uses the PWH case; any other
        /// medium throws.
        /// </summary>
        private BetriebsFall GetZirkulationsBetriebsFall(Medium medium)
        {
            switch (medium)
            {
                case Medium.PWC:
                case Medium.PWCMitNachtSpeicher:
                case Medium.KaltwasserZirkulation:
                    return BetriebsFall.PwcZirkulation;
                case Medium.PWH:
                    return BetriebsFall.PwhZirkulation;
                default:
                    throw new ArgumentException($"Für das Medium '{medium}' kann kein Zirkulationsbetriebsfall bestimmt werden", nameof(medium));
            }
        }
    }
}
