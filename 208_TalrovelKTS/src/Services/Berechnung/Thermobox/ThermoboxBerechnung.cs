/*
 * Computes plate heat exchanger results for the hot-water outlet: temperatures in the disinfection
 * case and at peak draw-off, the secondary inlet temperature and the maximum draw-off. Each
 * calculation sets up a primary and a secondary side and passes them to the injected exchanger
 * service, together with plate parameters built from the ThermoBox's plate count. Results go into
 * BerechnungsErgebnis and onto the ThermoBox. Callers must first fill in the full-pump primary
 * operating point, the network curve and the peak power, because the methods read them.
 */
using Talrovel.KTS.Contracts.Result;
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.WärmetauscherBerechnung;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;

namespace Talrovel.KTS.Services.Berechnung.Thermobox;

public class ThermoboxBerechnung
{
    internal static readonly Temperatur DefaultTemperaturDesinfektionVorlauf = Temperatur.FromGradC(75);
    internal static readonly Temperatur DefaultTemperaturDesinfektionRücklauf = Temperatur.FromGradC(70);
    private readonly WärmetauscherBerechnungNachTelviroService _wärmetauscherBerechnungNachTelviroService;
    private const double MindestAustrittstemperaturBeiSpitzenvolumenstrom = 45.0;

    public ThermoboxBerechnung(WärmetauscherBerechnungNachTelviroService wärmetauscherBerechnungNachTelviroService)
    {
        _wärmetauscherBerechnungNachTelviroService = wärmetauscherBerechnungNachTelviroService;
    }

    /// <summary>
    /// Builds new parameters on every call. Only the plate count varies; the two areas, the
    /// conductivity of 16 W/(m·K) and the 0.3 mm length are fixed.
    /// </summary>
    public static WärmetauscherBerechnungNachTelviroParameter CreateWärmetauscherBerechnungNachTelviroParameter(int plattenAnzahl)
    {
        WärmetauscherBerechnungNachTelviroParameter wärmetauscherBerechnungNachTelviroParameter = new WärmetauscherBerechnungNachTelviroParameter(plattenAnzahl, Fläche.FromM2(0.061013514), Wärmeleitfähigkeit.FromWattProMeterUndKelvin(16.0), Länge.FromMilliMeter(0.3), Fläche.FromM2(0.000163845), delegate(double psi)
        {
            // The argument is divided by 60 before the power law, so an input of 60 becomes 1.
            psi /= 60.0;
            // The coefficient is 265 · psi^0.358: a psi of 1 gives 265, and a psi of 2 gives about
            // 265 · 1.28 ≈ 340.
            return new Wärmeübertragungskoeffizient(265.0 * Math.Pow(psi, 0.358));
        });
        return wärmetauscherBerechnungNachTelviroParameter;
    }

    /// <summary>
    /// Fills PwhTemperaturDesinfektionsfall. PrimärkreisBetriebspunktVollePumpenleistung must
    /// already be set, because the primary mass flow comes from it.
    /// </summary>
    public void BerechneAustrittstemperaturDesinfektionsFall(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis berechnungsErgebnis)
    {
        ThermoBox thermoBox = ktsBaugruppe.ThermoBox;
        StatusWärmetauscherSeite statusWärmetauscherSeite = new StatusWärmetauscherSeite
        {
            Eintrittstemperatur = berechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion.Value
        };
        BetriebsPunkt primärkreisBetriebspunktVollePumpenleistung = berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung;
        // The primary mass flow is the full-pump volume flow times the density of water at the
        // disinfection supply temperature.
        statusWärmetauscherSeite.Massenstrom = primärkreisBetriebspunktVollePumpenleistung.Volumenstrom * Wasser.Fluid.GetDichte(berechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion.Value);
        StatusWärmetauscherSeite statusWärmetauscherSeitePrimär = statusWärmetauscherSeite;
        // The secondary side enters at the fixed 70 °C and carries the circulation profile's
        // disinfection flow, weighted by the density at 70 °C.
        StatusWärmetauscherSeite statusWärmetauscherSeite2 = new StatusWärmetauscherSeite
        {
            Eintrittstemperatur = DefaultTemperaturDesinfektionRücklauf,
            Massenstrom = berechnungsOptionen.ZirkulationsProfil.GetVolumenstromDesinfektionsFall(berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value) * Wasser.Fluid.GetDichte(DefaultTemperaturDesinfektionRücklauf)
        };
        // The returned power is discarded. The outlet temperature is read back from the secondary
        // status object after the call.
        _wärmetauscherBerechnungNachTelviroService.BerechneWärmetauscherLeistung(Wasser.Fluid, statusWärmetauscherSeitePrimär, statusWärmetauscherSeite2, CreateWärmetauscherBerechnungNachTelviroParameter(thermoBox.PlattenAnzahl));
        berechnungsErgebnis.PwhTemperaturDesinfektionsfall = statusWärmetauscherSeite2.Austrittstemperatur;
    }

    /// <summary>
    /// The secondary stream is the DIN peak flow at cold-water temperature combined with the
    /// circulation stream. It is heated by the full-pump primary flow at the given supply
    /// temperature.
    /// </summary>
    public void BerechnePwhTemperaturBeiSpitzenvolumenstrom(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis berechnungsErgebnis, Temperatur maximaleWärmequellenVorlaufTemperatur)
    {
        Fluidstrom fluidstrom = new Fluidstrom(Wasser.Fluid, berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN.Value, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value) + berechnungsOptionen.ZirkulationsFluidstrom;
        ThermoBox thermoBox = ktsBaugruppe.ThermoBox;
        StatusWärmetauscherSeite statusWärmetauscherSeite = new StatusWärmetauscherSeite
        {
            Eintrittstemperatur = maximaleWärmequellenVorlaufTemperatur,
            Massenstrom = berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom * Wasser.Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur)
        };
        StatusWärmetauscherSeite statusWärmetauscherSeite2 = new StatusWärmetauscherSeite
        {
            Eintrittstemperatur = fluidstrom.Temperatur,
            Massenstrom = fluidstrom.Massenstrom
        };
        Leistung leistung = _wärmetauscherBerechnungNachTelviroService.BerechneWärmetauscherLeistung(Wasser.Fluid, statusWärmetauscherSeite, statusWärmetauscherSeite2, CreateWärmetauscherBerechnungNachTelviroParameter(thermoBox.PlattenAnzahl));
        // The temperature rise is worked out from the exchanged power over the combined stream
        // that is heated. It is then added to the temperature of the combined stream.
        TemperaturDifferenz temperaturErhöhung = Wasser.Fluid.GetTemperaturErhöhung(fluidstrom, leistung);
        berechnungsErgebnis.PwhTemperaturBeiSpitzenvolumenstrom = fluidstrom.Temperatur + temperaturErhöhung;
    }

    /// <summary>
    /// Peak power without circulation, plus the circulation peak power, is turned into the
    /// cold-water flow needed to heat from PWC to PWH. That flow is then combined with the
    /// circulation stream, and the temperature of the combined stream is returned.
    /// </summary>
    public Temperatur BerechneSekundärEingangstemperatur(BerechnungsOptionen berechnungsOptionen, Summenlinie summenlinie)
    {
        Leistung spitzenLeistung = summenlinie.SpitzenLeistungOhneZirkulation + berechnungsOptionen.ZirkulationsSpitzenLeistung;
        Fluidstrom fluidstrom = new Fluidstrom(Wasser.Fluid, Wasser.Fluid.ConvertLeistungToVolumenstrom(spitzenLeistung, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value), berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value) + berechnungsOptionen.ZirkulationsFluidstrom;
        // If the combined mass flow is not positive, for example with zero peak power and no
        // circulation, the cold-water temperature is returned.
        if (!(fluidstrom.Massenstrom > Massenstrom.Zero))
        {
            return berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value;
        }

        return fluidstrom.Temperatur;
    }

    /// <summary>
    /// Returns true only when a primary mass flow is found and the pump head at that flow reaches
    /// the network loss. Only then are the design point, the return temperature and the maximum
    /// draw-off written. EntnahmeVolumenstrom is set in every case.
    /// </summary>
    public virtual bool BerechneThermoBoxLeistung(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen, BerechnungsErgebnis berechnungsErgebnis, Temperatur maximaleWärmequellenVorlaufTemperatur)
    {
        ThermoBox thermoBox = ktsBaugruppe.ThermoBox;
        thermoBox.EntnahmeVolumenstrom = Wasser.Fluid.ConvertLeistungToVolumenstrom(berechnungsErgebnis.SpitzenLeistung, thermoBox.TemperaturSekundärEingang, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
        // Asks for the primary mass flow that heats the draw-off flow from the secondary inlet
        // temperature to PWH. A null result means no such flow was found.
        Massenstrom? massenstrom = _wärmetauscherBerechnungNachTelviroService.TryBerechneWärmetauscherPrimärMassenstrom(Wasser.Fluid, maximaleWärmequellenVorlaufTemperatur, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value, thermoBox.TemperaturSekundärEingang, thermoBox.EntnahmeVolumenstrom, null, CreateWärmetauscherBerechnungNachTelviroParameter(thermoBox.PlattenAnzahl));
        bool leistungBerechnet = false;
        if (massenstrom.HasValue)
        {
            Volumenstrom volumenstrom = massenstrom.Value / Wasser.Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur);
            DruckVerlust druckVerlustBeiVolumenstromInRohrnetz = berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.GetDruckVerlust(volumenstrom);
            // Both pressures are compared in hPa, and equal values count as enough.
            if (thermoBox.PumpenKennlinie.GetFörderHöheBeiVolumenstrom(volumenstrom).InHPa >= druckVerlustBeiVolumenstromInRohrnetz.InHPa)
            {
                leistungBerechnet = true;
                berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt = new BetriebsPunkt(volumenstrom, berechnungsErgebnis.PrimärkreisRohrnetzKennlinie.GetDruckVerlust(volumenstrom));
                // The return temperature is the supply temperature minus the rise that the peak
                // power causes in the primary mass flow.
                berechnungsErgebnis.AuslegungsPrimärkreisRücklaufTemperatur = maximaleWärmequellenVorlaufTemperatur - Wasser.Fluid.GetTemperaturErhöhung(massenstrom.Value, berechnungsErgebnis.SpitzenLeistung);
                Massenstrom primärMassenstrom = berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom * Wasser.Fluid.GetDichte(maximaleWärmequellenVorlaufTemperatur);
                // The maximum uses the full-pump primary flow, not the design flow, and converts
                // the result with the density at PWH. The maximum is never reported below the
                // design draw-off flow.
                Volumenstrom volumenstrom2 = BerechneMaximaleEntnahme(thermoBox.PlattenAnzahl, primärMassenstrom, thermoBox.TemperaturSekundärEingang, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value, maximaleWärmequellenVorlaufTemperatur) / Wasser.Fluid.GetDichte(berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
                if (volumenstrom2 < thermoBox.EntnahmeVolumenstrom)
                {
                    volumenstrom2 = thermoBox.EntnahmeVolumenstrom;
                }

                thermoBox.MaximalEntnehmbareLeistung = Wasser.Fluid.ConvertVolumenstromToLeistung(volumenstrom2, thermoBox.TemperaturSekundärEingang, berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
                thermoBox.MaximaleEntnahme = volumenstrom2;
            }
        }

        return leistungBerechnet;
    }

    /// <summary>
    /// Bisects the secondary mass flow between 0 and 10 kg/s to find the largest flow the exchanger
    /// can heat from PWC to PWH. Flows above 10 kg/s are never tried.
    /// </summary>
    private Massenstrom BerechneMaximaleEntnahme(int plattenAnzahl, Massenstrom primärMassenstrom, Temperatur temperaturPwc, Temperatur temperaturPwh, Temperatur primärEintrittsTemperatur)
    {
        Massenstrom massenstrom = Massenstrom.FromKgProSec(10.0);
        Massenstrom untereGrenze = Massenstrom.Zero;
        Massenstrom massenstrom2;
        do
        {
            massenstrom2 = (massenstrom + untereGrenze) / 2.0;
            Leistung leistung = Wasser.Fluid.ConvertMassenstromToLeistung(massenstrom2, temperaturPwc, temperaturPwh);
            Temperatur temperatur2;
            try
            {
                // The primary outlet temperature is estimated from the power this trial flow
                // needs. It is held at least 2 K above PWC, so a PWC of 10 °C gives a floor of 12
                // °C.
                temperatur2 = primärEintrittsTemperatur - Wasser.Fluid.GetTemperaturErhöhung(primärMassenstrom, leistung);
                if (temperatur2 < temperaturPwc + TemperaturDifferenz.FromKelvin(2.0))
                {
                    temperatur2 = temperaturPwc + TemperaturDifferenz.FromKelvin(2.0);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // If the rise cannot be computed, the same floor is used and the search continues.
                temperatur2 = temperaturPwc + TemperaturDifferenz.FromKelvin(2.0);
            }

            Leistung wärmetauscherLeistung = _wärmetauscherBerechnungNachTelviroService.BerechneWärmetauscherLeistung(Wasser.Fluid, primärMassenstrom, primärEintrittsTemperatur, temperatur2, temperaturPwh, temperaturPwc, massenstrom2, CreateWärmetauscherBerechnungNachTelviroParameter(plattenAnzahl));
            // If the exchanger delivers more than the trial flow needs, the lower bound rises;
            // otherwise the upper bound falls. The first trial is 5 kg/s, and the next is then 7.5
            // or 2.5 kg/s.
            if (wärmetauscherLeistung > leistung)
            {
                untereGrenze = massenstrom2;
            }
            else
            {
                massenstrom = massenstrom2;
            }
        }
        while ((massenstrom - untereGrenze) / massenstrom > 0.001);
        // The loop stops once the bracket is within 0.1 % of the upper bound. With the upper bound
        // held at 10 kg/s, this takes ten halvings, leaving a width of about 0.0098 kg/s.
        return (massenstrom + untereGrenze) / 2.0;
    }

    internal void GeneriereWarnungBeiUnterschreitungDerZulässigenAustrittstemperaturBeiSpitzenvolumenstrom(BerechnungsErgebnis result)
    {
        // Compares the temperature in °C with the 45 °C limit and overwrites Info on failure. Info
        // is not cleared when the limit is met.
        if (result.PwhTemperaturBeiSpitzenvolumenstrom.Value.InGradC < MindestAustrittstemperaturBeiSpitzenvolumenstrom)
        {
            result.Info = $"Die Austrittstemperatur bei Spitzenvolumenstrom von {MindestAustrittstemperaturBeiSpitzenvolumenstrom:f0} °C ist unterschritten!";
        }
    }
}
