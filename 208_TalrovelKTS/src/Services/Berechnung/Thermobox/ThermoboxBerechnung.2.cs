/*
 * Sizes the hot-water station's plate exchanger by calling the Telviro exchanger service with a
 * fixed plate geometry built from the plate count. BerechneThermoBoxLeistung first finds the
 * primary mass flow needed for the peak demand. It checks that flow against pump head and
 * pipe-network loss, then stores the design operating point and return temperature. It finally
 * bisects for the largest draw-off that the full-pump primary flow allows. The peak-draw and
 * disinfection methods pass the full-pump primary operating point through the exchanger to get
 * hot-water outlet temperatures, and the results go into BerechnungsErgebnis and the ThermoBox
 * object.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using static Talrovel.Common.Physics.Fluids.Wasser;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.WärmetauscherBerechnung;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;

namespace Talrovel.KTS.Services.Berechnung.Thermobox
{
    /// <summary>
    /// Holds no state apart from the injected exchanger service; each method reads KtsBaugruppe and
    /// BerechnungsOptionen together with the primary operating points that BerechnungsErgebnis must
    /// already hold.
    /// </summary>
    public class ThermoboxBerechnung
    {
        /// <summary>
        /// Every exchanger calculation in this class goes through this service, always with
        /// parameters from CreateWärmetauscherBerechnungNachTelviroParameter.
        /// </summary>
        private readonly WärmetauscherBerechnungNachTelviroService _wärmetauscherBerechnungNachTelviroService;

        /// <summary>
        /// Lower limit in °C for the hot-water outlet at peak draw; it is compared against InGradC
        /// in the warning method, so the unit must stay degrees Celsius.
        /// </summary>
        const double MindestAustrittstemperaturBeiSpitzenvolumenstrom = 45;
        internal static readonly Temperatur DefaultTemperaturDesinfektionVorlauf = Temperatur.FromGradC(75);
        /// <summary>
        /// Serves as the hot-water inlet temperature in the disinfection case, both for the inlet
        /// state and for the density that turns the circulation volume flow into mass flow.
        /// </summary>
        internal static readonly Temperatur DefaultTemperaturDesinfektionRücklauf = Temperatur.FromGradC(70);

        public ThermoboxBerechnung(WärmetauscherBerechnungNachTelviroService wärmetauscherBerechnungNachTelviroService)
        {
            _wärmetauscherBerechnungNachTelviroService = wärmetauscherBerechnungNachTelviroService;
        }

        /// <summary>
        /// Only the plate count varies; plate area, wall conductivity, wall thickness, channel
        /// cross-section and the Nusselt correlation are fixed, so every calculation here models
        /// the same plate type.
        /// </summary>
        public static WärmetauscherBerechnungNachTelviroParameter CreateWärmetauscherBerechnungNachTelviroParameter(int plattenAnzahl)
        {
            Fläche plattenfläche = Fläche.FromM2(0.059); // Fläche eine einzelne Wärmetauscherplatte 
            Wärmeleitfähigkeit wärmeleitfähigkeit = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(22.5);
            Länge wanddicke = Länge.FromMilliMeter(0.45);
            double kanalquerschnitt = 0.013752573;
            Fläche kanalfläche = Fläche.FromM2(kanalquerschnitt);
            // The heat-transfer coefficient is piecewise in psi and switches correlation at 50000;
            // both branches give about 12,890 there (200·50000^0.385 ≈ 12,886 and
            // 229.33·50000^0.3724 ≈ 12,893), so the curve has almost no step at the switch.
            Func<double, Wärmeübertragungskoeffizient> nusseltFunc = psi =>
                new Wärmeübertragungskoeffizient(psi < 50000 ? 200 * Math.Pow(psi, 0.385) : 229.33 * Math.Pow(psi, 0.3724));
            return new WärmetauscherBerechnungNachTelviroParameter(plattenAnzahl, plattenfläche, wärmeleitfähigkeit, wanddicke, kanalfläche, nusseltFunc);
        }

        /// <summary>
        /// Needs PrimärkreisBetriebspunktVollePumpenleistung to be set already, because the primary
        /// side uses the flow of the full-pump operating point.
        /// </summary>
        public void BerechneAustrittstemperaturDesinfektionsFall(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis berechnungsErgebnis)
        {
            ThermoBox thermobox = ktsBaugruppe.ThermoBox;
            StatusWärmetauscherSeite primärStatus = new StatusWärmetauscherSeite { Eintrittstemperatur = berechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion.Value };
            {
                BetriebsPunkt betriebspunktVollePumpenleistung = berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung;
                // Volume flow becomes mass flow with the density at the disinfection supply
                // temperature, the temperature of the water entering the exchanger.
                primärStatus.Massenstrom = betriebspunktVollePumpenleistung.Volumenstrom *
                                           Fluid.GetDichte(berechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion.Value);
                // The hot-water side enters at the default disinfection return temperature, with
                // the circulation flow that the profile gives for the disinfection case.
                StatusWärmetauscherSeite warmwasserStatus = new StatusWärmetauscherSeite
                {
                    Eintrittstemperatur = DefaultTemperaturDesinfektionRücklauf,
                    Massenstrom = berechnungsOptionen.ZirkulationsProfil.GetVolumenstromDesinfektionsFall(berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value) * Fluid.GetDichte(DefaultTemperaturDesinfektionRücklauf)
                };

                // The returned power is not used here; the result is the outlet temperature read
                // from warmwasserStatus afterwards, so this call has to come before that read.
                _wärmetauscherBerechnungNachTelviroService.BerechneWärmetauscherLeistung(Fluid, primärStatus, warmwasserStatus, CreateWärmetauscherBerechnungNachTelviroParameter(thermobox.PlattenAnzahl));

                berechnungsErgebnis.PwhTemperaturDesinfektionsfall = warmwasserStatus.Austrittstemperatur;
            }
        }

        /// <summary>
        /// Needs the full-pump primary operating point; maximaleWärmequellenVorlaufTemperatur sets
        /// both the primary inlet temperature and the density used for its mass flow.
        /// </summary>
        public void BerechnePwhTemperaturBeiSpitzenvolumenstrom(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis berechnungsErgebnis, Temperatur maximaleWärmequellenVorlaufTemperatur)
        {
            // The secondary inlet is the DIN peak flow at cold-water temperature combined with the
            // circulation stream; the combined stream's temperature and mass flow define the
            // hot-water side.
            Fluidstrom summenfluidstromThermoBoxMitZirkulation = new Fluidstrom(Fluid, berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN.Value, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value)
                                                                 + berechnungsOptionen.ZirkulationsFluidstrom;
            ThermoBox thermobox = ktsBaugruppe.ThermoBox;
            StatusWärmetauscherSeite primärstatus = new StatusWärmetauscherSeite
            {
                Eintrittstemperatur = maximaleWärmequellenVorlaufTemperatur,
                Massenstrom = berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom * Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur)
            };
            StatusWärmetauscherSeite warmwasserStatus = new StatusWärmetauscherSeite
            {
                Eintrittstemperatur = summenfluidstromThermoBoxMitZirkulation.Temperatur,
                Massenstrom = summenfluidstromThermoBoxMitZirkulation.Massenstrom
            };

            var wärmetauscherLeistung = _wärmetauscherBerechnungNachTelviroService.BerechneWärmetauscherLeistung(Fluid, primärstatus, warmwasserStatus, CreateWärmetauscherBerechnungNachTelviroParameter(thermobox.PlattenAnzahl));

            // The exchanger power is turned into a temperature rise over the combined stream, and
            // that rise is added to the combined stream's temperature.
            TemperaturDifferenz thermoboxTemperaturerhöhung = Fluid.GetTemperaturErhöhung(
                summenfluidstromThermoBoxMitZirkulation, wärmetauscherLeistung);

            berechnungsErgebnis.PwhTemperaturBeiSpitzenvolumenstrom = summenfluidstromThermoBoxMitZirkulation.Temperatur + thermoboxTemperaturerhöhung;
        }

        public Temperatur BerechneSekundärEingangstemperatur(BerechnungsOptionen berechnungsOptionen, Summenlinie summenlinie)
        {
            // Circulation peak power is added to the peak power without circulation before it is
            // converted to a flow heated from PWC to PWH.
            Leistung summenlinienLeistungMitZirkulation = summenlinie.SpitzenLeistungOhneZirkulation + berechnungsOptionen.ZirkulationsSpitzenLeistung;

            Fluidstrom summenfluidstromThermoBoxMitZirkulation = new Fluidstrom(Fluid, Fluid.ConvertLeistungToVolumenstrom(summenlinienLeistungMitZirkulation, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value), berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value)
                + berechnungsOptionen.ZirkulationsFluidstrom;

            // With zero total mass flow the combined stream's temperature is not used, and the
            // cold-water temperature is returned instead.
            if (summenfluidstromThermoBoxMitZirkulation.Massenstrom > Massenstrom.Zero)
            {
                return summenfluidstromThermoBoxMitZirkulation.Temperatur;
            }
            return berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value;
        }

        /// <summary>
        /// Returns true only when a primary mass flow is found and the pump head at it covers the
        /// network loss; only then are the design point, return temperature and maximum draw-off
        /// written. Needs TemperaturSekundärEingang, SpitzenLeistung, PrimärkreisRohrnetzKennlinie
        /// and the full-pump operating point to be set beforehand.
        /// </summary>
        public virtual bool BerechneThermoBoxLeistung(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis berechnungsErgebnis, Temperatur maximaleWärmequellenVorlaufTemperatur)
        {
            ThermoBox thermobox = ktsBaugruppe.ThermoBox;
            // Peak power becomes the draw-off flow heated from the secondary inlet temperature to
            // PWH; this flow is stored on the ThermoBox and reused below.
            thermobox.EntnahmeVolumenstrom = Fluid.ConvertLeistungToVolumenstrom(berechnungsErgebnis.SpitzenLeistung, thermobox.TemperaturSekundärEingang, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
            // A null result means the service found no primary mass flow for this duty, and the
            // method then returns false without touching the results.
            var primärMassenstrom = _wärmetauscherBerechnungNachTelviroService.TryBerechneWärmetauscherPrimärMassenstrom(
                               Fluid,
                               maximaleWärmequellenVorlaufTemperatur,
                               berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value,
                               thermobox.TemperaturSekundärEingang,
                               thermobox.EntnahmeVolumenstrom,
                               null, CreateWärmetauscherBerechnungNachTelviroParameter(thermobox.PlattenAnzahl));

            bool validated = false;
            if (primärMassenstrom != null)
            {
                Volumenstrom primärVolumenstrom = primärMassenstrom.Value / Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur);
                DruckVerlust maximalerDruckabfall = berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.GetDruckVerlust(primärVolumenstrom);
                // Compared in hPa: the design point is accepted when the pump head at the required
                // flow is at least the network loss, e.g. 300 hPa of head against a 250 hPa loss
                // passes.
                if (thermobox.PumpenKennlinie.GetFörderHöheBeiVolumenstrom(primärVolumenstrom).InHPa >= maximalerDruckabfall.InHPa)
                {
                    validated = true;
                    berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt = new BetriebsPunkt(primärVolumenstrom, berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.GetDruckVerlust(primärVolumenstrom));
                    // Return temperature is the supply temperature minus the drop that the
                    // required primary mass flow undergoes when it gives up the peak power.
                    berechnungsErgebnis.AuslegungsPrimärkreisRücklaufTemperatur = maximaleWärmequellenVorlaufTemperatur - Fluid.GetTemperaturErhöhung(primärMassenstrom.Value, berechnungsErgebnis.SpitzenLeistung);
                    // Primary mass flow at full pump power, the most the primary side can deliver,
                    // used as the limit for the draw-off search.
                    Massenstrom maximalerPrimärVolumenstrom = berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom * Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur);

                    // Maximale Leistung des Doppelwärmetauschers bei gegebenem Primärmassenstrom
                    Volumenstrom maximaleEntnahme = BerechneMaximaleEntnahme(thermobox.PlattenAnzahl, maximalerPrimärVolumenstrom, thermobox.TemperaturSekundärEingang, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value, maximaleWärmequellenVorlaufTemperatur) / Fluid.GetDichte(berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);

                    // The bisected draw-off is converted to volume flow with the PWH density; if
                    // it falls below the required draw-off, the required value is kept. For
                    // example, 0.8 m³/h found against 1.0 m³/h required gives 1.0 m³/h, so the
                    // maximum never drops below the design draw-off.
                    if (maximaleEntnahme < thermobox.EntnahmeVolumenstrom)
                    {
                        maximaleEntnahme = thermobox.EntnahmeVolumenstrom;
                    }

                    // The stored maximum power is the maximum draw-off heated from the secondary
                    // inlet temperature to PWH.
                    thermobox.MaximalEntnehmbareLeistung = Fluid.ConvertVolumenstromToLeistung(maximaleEntnahme, 
                        thermobox.TemperaturSekundärEingang, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
                    thermobox.MaximaleEntnahme = maximaleEntnahme;
                }
            }

            return validated;
        }

        /// <summary>
        /// Berechnet den maximalen entnehmbaren Massenstrom mit Hilfe der Intervallhalbierung (da es keine analytische Lösung zur umgekehrten Berechnung des DW gibt)
        /// </summary>
        /// <param name="plattenAnzahl">Die Anzahl der Wärmetauscherplatten</param>
        /// <param name="primärMassenstrom">der Primärmassenstrom im Doppelwärmetauscher</param>
        /// <param name="temperaturPwc">Ziestemperatur der Kaltwasserentnahme</param>
        /// <param name="temperaturPwh">Zieltemperatur der Warmwasserentnahme</param>
        /// <param name="primärEintrittsTemperatur">Die Eintrittstemperatur des Heizwassers in Thermobox (TWES)</param>
        /// <returns>Maximal entnehmbare Massenstrom an PWH bei gegebenen Primärvolumenstrom</returns>
        private Massenstrom BerechneMaximaleEntnahme(int plattenAnzahl, Massenstrom primärMassenstrom, Temperatur temperaturPwc, Temperatur temperaturPwh, Temperatur primärEintrittsTemperatur)
        {
            // Maximale Leistung des Doppelwärmetauschers bei gegebenem Primärmassenstrom
            Massenstrom intervallgrenzeOben = Massenstrom.FromKgProSec(10);
            // Bisection over the secondary mass flow between zero and the 10 kg/s upper bound set
            // just above; the result can never exceed that bound.
            Massenstrom intervallgrenzeUnten = Massenstrom.Zero;
            Massenstrom sekundärmassenstrom;
            do
            {
                // Midpoint of the current interval; the first guess is 5 kg/s.
                sekundärmassenstrom = (intervallgrenzeOben + intervallgrenzeUnten) / 2;

                // Power needed to heat the guessed flow from PWC to PWH.
                Leistung entnehmbareLeistung = Fluid.ConvertMassenstromToLeistung(sekundärmassenstrom, temperaturPwc, temperaturPwh);

                Temperatur sekundärAustrittstemperatur;
                try
                {
                    // The outlet temperature is estimated from the primary mass flow giving up
                    // that power and is kept at least 2 K above PWC. The same floor applies when
                    // the temperature calculation rejects the values with
                    // ArgumentOutOfRangeException.
                    sekundärAustrittstemperatur = primärEintrittsTemperatur - Fluid.GetTemperaturErhöhung(primärMassenstrom, entnehmbareLeistung);
                    if (sekundärAustrittstemperatur < temperaturPwc + TemperaturDifferenz.FromKelvin(2))
                    {
                        sekundärAustrittstemperatur = temperaturPwc + TemperaturDifferenz.FromKelvin(2);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    sekundärAustrittstemperatur = temperaturPwc + TemperaturDifferenz.FromKelvin(2);
                }

                // B(m0, ti, to, muWPC, tWPC, tWPH) 
                switch (_wärmetauscherBerechnungNachTelviroService.BerechneWärmetauscherLeistung(Fluid, primärMassenstrom, primärEintrittsTemperatur, sekundärAustrittstemperatur, temperaturPwh, temperaturPwc, sekundärmassenstrom, CreateWärmetauscherBerechnungNachTelviroParameter(plattenAnzahl)))
                {
                    // If the exchanger can deliver more than the needed power, the guess is
                    // feasible and becomes the lower bound; otherwise, including equality, it
                    // becomes the upper bound. Example: 5 kg/s feasible gives the interval [5, 10]
                    // and a next guess of 7.5 kg/s.
                    case var lp when lp > entnehmbareLeistung:
                        intervallgrenzeUnten = sekundärmassenstrom;
                        break;
                    default:
                        intervallgrenzeOben = sekundärmassenstrom;
                        break;
                }
            } while ((intervallgrenzeOben - intervallgrenzeUnten) / intervallgrenzeOben > 0.001);

            // The loop ends once the interval width is at most 0.1 % of the upper bound; the
            // midpoint of the final interval is returned as a mass flow, not a volume flow.
            return (intervallgrenzeOben + intervallgrenzeUnten) / 2;
        }

        /// <summary>
        /// Needs PwhTemperaturBeiSpitzenvolumenstrom to have a value. Info is set only below the 45
        /// °C minimum and is left unchanged otherwise, so an earlier message stays.
        /// </summary>
        internal void GeneriereWarnungBeiUnterschreitungDerZulässigenAustrittstemperaturBeiSpitzenvolumenstrom(BerechnungsErgebnis result)
        {
            if (result.PwhTemperaturBeiSpitzenvolumenstrom.Value.InGradC < MindestAustrittstemperaturBeiSpitzenvolumenstrom)
            {
                result.Info = $"Die Austrittstemperatur bei Spitzenvolumenstrom von {MindestAustrittstemperaturBeiSpitzenvolumenstrom:f0} °C ist unterschritten!";
            }
        }
    }
}
