/*
 * Builds a temperature profile along a pipe section as pairs of position and temperature, sampled
 * every 0.1 m and ending at the exact section length. Below a tiny flow, every point takes the
 * ambient temperature. Otherwise the profile starts at the temperature behind the flow divider and
 * subtracts the insulation loss for each step. Circulation lines with an inliner keep a constant
 * temperature. Stored temperatures are clamped at -273 °C.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Thermodynamik = Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Simulation
{
    public static class TemperatureCalculator
    {
        const double Step = 0.1;
        public static List<KeyValuePair<Länge, Thermodynamik.Temperatur> > Calculate(Network.Section section, Thermodynamik.Temperatur startTemperatur)
        {
            var result = new List<KeyValuePair<Länge, Thermodynamik.Temperatur>>();

            // The no-flow profile for a 0.35 m section has points at 0, 0.1, 0.2 and 0.3 m, plus
            // the end point at 0.35 m.
            if (section.Vs.InLtrProH <= 0.0001)
            {
                for (int i = 0; i < section.Length.InMeter / Step; i++)
                {
                    result.Add(new KeyValuePair<Länge, Thermodynamik.Temperatur>(Länge.FromMeter(i * Step), section.Umgebungstemperatur));
                }
                result.Add(new KeyValuePair<Länge, Thermodynamik.Temperatur>(Länge.FromMeter(section.Length.InMeter), section.Umgebungstemperatur));
                return result;
            }

            var currentTemp = startTemperatur;
            var endTemp = section.GetTemperaturHinterStrömungsteiler(currentTemp);
            if (Math.Abs((endTemp - currentTemp).InKelvin) > double.Epsilon)
                currentTemp = endTemp;
            result.Add(new KeyValuePair<Länge, Thermodynamik.Temperatur>(Länge.Zero, currentTemp));

            var meter = 0.0;
            // Starts at 1 because the 0 m point is already added; for 0.35 m it covers 0.1 to 0.3
            // m, and a section shorter than 0.1 m skips the loop.
            for (int i = 1; i < section.Length.InMeter / Step; i++)
            {
                meter = i * Step;

                //Strömende Leitungen
                var deltaT = 0.0;

                //bei zirkulationsleitungen wird der Temperaturverlust im Soll berücksichtigt
                if (section.Inliner == null || !section.IsZirkulationsleitung)
                {
                    //immer mit der Temperatur am Anfang rechnen(führt ggf. eine korrektur in der Ringleitung (Temperatur)), steht erst bei Vs != 0 ein Temperaturberechnungsergebnis zur Verfügung
                    deltaT = CalcDeltaT_Insulation(Step, currentTemp.InGradC, section);
                }

                currentTemp = currentTemp - TemperaturDifferenz.FromKelvin(deltaT);
                // Only the stored value is clamped; currentTemp itself keeps falling unclamped for
                // the next step.
                result.Add(new KeyValuePair<Länge, Thermodynamik.Temperatur>(Länge.FromMeter(meter), Thermodynamik.Temperatur.FromGradC(Math.Max(currentTemp.InGradC, -273.0))));
            }

            // The remaining partial step runs from the last sample to the section end, for example
            // 0.05 m on a 0.35 m section, or the whole length when the loop did not run.
            if (section.Inliner == null || !section.IsZirkulationsleitung)
                currentTemp -= TemperaturDifferenz.FromKelvin(CalcDeltaT_Insulation(section.Length.InMeter - meter, currentTemp.InGradC, section));

            result.Add(new KeyValuePair<Länge, Thermodynamik.Temperatur>(Länge.FromMeter(section.Length.InMeter), Thermodynamik.Temperatur.FromGradC(Math.Max(currentTemp.InGradC, -273.0))));
            return result;
        }

        private static double CalcDeltaT_Insulation(double length, double currentTemp, Network.Section section)
        {
            if (section.Vs <= Common.Domaintypes.Hydraulik.Volumenstrom.Zero)
            {
                return 0;
            }

            return Common.Physics.InlinerBerechnung.InlinerTemperatureCalculator.CalcDeltaT_Insulation(
                        length,
                        currentTemp,
                        section.Da,
                        section.Di,
                        section.D,
                        section.Lambda,
                        section.LambdaInsulation,
                        section.Umgebungstemperatur,
                        section.Vs);
        }
    }
}
