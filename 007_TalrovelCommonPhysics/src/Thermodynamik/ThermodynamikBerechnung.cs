using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.Thermodynamik
{
    /// <summary>
    /// Wärmedurchgang durch die Wand einer Rohrleitung aus zylindrischen Schichten (Rohr, Dämmung).
    /// </summary>
    public static class ThermodynamikBerechnung
    {
        /// <summary>
        /// Wärmeübergangskoeffizient an der Außenfläche zur ruhenden Umgebungsluft in W/(m²·K).
        /// </summary>
        private const double WärmeübergangAußenInWattProM2K = 10;

        /// <summary>
        /// Längenbezogener Wärmedurchgangskoeffizient k = π / (Σ ln(da/di) / (2 λ) + 1 / (α da)):
        /// Wärmeleitung durch jede Schicht und Übergang an die Umgebungsluft an der äußersten Schicht.
        /// </summary>
        public static WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizient(IEnumerable<RohrMaterialSchicht> schichten)
        {
            var schichtenArray = schichten.ToArray();
            double widerstand = 0;
            foreach (var schicht in schichtenArray)
            {
                double innenRadius = schicht.InnenRadius.InMeter;
                double außenRadius = innenRadius + schicht.Wanddicke.InMeter;
                widerstand += Math.Log(außenRadius / innenRadius) / (2 * schicht.Lambda.InWattProMeterKelvin);
            }

            var äußersteSchicht = schichtenArray.Last();
            double außenDurchmesser = 2 * (äußersteSchicht.InnenRadius.InMeter + äußersteSchicht.Wanddicke.InMeter);
            widerstand += 1 / (WärmeübergangAußenInWattProM2K * außenDurchmesser);

            return WärmeDurchgungskoeffizientRohr.FromWattProMeterUndKelvin(Math.PI / widerstand);
        }

        /// <summary>
        /// Wärmestrom durch die Schichten einer Leitung der angegebenen Länge bei der angegebenen Temperaturdifferenz zwischen Medium und Umgebung.
        /// </summary>
        public static Leistung BerechneWärmestrom(IEnumerable<RohrMaterialSchicht> schichten, Länge länge, TemperaturDifferenz temperaturDifferenz)
        {
            return Leistung.FromWatt(BerechneWärmeDurchgangskoeffizient(schichten).InWattProMeterKelvin * länge.InMeter * temperaturDifferenz.InKelvin);
        }

        /// <summary>
        /// Wärmestrom der Leitung, wenn das Medium auf der ganzen Länge seine Eingangstemperatur behält.
        /// </summary>
        public static Leistung BerechneWärmestrom(ThermischeVerlustDaten verlustDaten)
        {
            return BerechneWärmestrom(verlustDaten.RohrMaterialSchichten, verlustDaten.RohrLänge,
                verlustDaten.EingangsTemperatur - verlustDaten.UmgebungsTemperatur);
        }

        /// <summary>
        /// Wärmestrom der Leitung, wenn sich das strömende Medium entlang der Leitung der Umgebungstemperatur
        /// nähert: Q = m·c·ΔT·(1 − exp(−k·L / (m·c))). Ohne Massenstrom gibt es keinen Wärmestrom.
        /// </summary>
        public static Leistung BerechneWärmestrom(IFluid fluid, ThermischeVerlustDaten verlustDaten, Massenstrom massenstrom)
        {
            double wärmekapazitätsstrom = massenstrom.InKgProSec * fluid.SpezifischeWärmekapazitätMittel.InJProKgUndKelvin;
            if (wärmekapazitätsstrom == 0)
                return Leistung.Zero;

            double kL = BerechneWärmeDurchgangskoeffizient(verlustDaten.RohrMaterialSchichten).InWattProMeterKelvin * verlustDaten.RohrLänge.InMeter;
            double temperaturDifferenz = (verlustDaten.EingangsTemperatur - verlustDaten.UmgebungsTemperatur).InKelvin;
            return Leistung.FromWatt(wärmekapazitätsstrom * temperaturDifferenz * (1 - Math.Exp(-kL / wärmekapazitätsstrom)));
        }
    }
}
