/*
 * Computes temperature profiles along an inliner arrangement. Section 0 spans the full length and
 * carries the TWZ stream, and the remaining sections, laid end to end, carry the TWW stream, which
 * exchanges heat with it. Calculate first checks the lengths and splits both streams into 0.1 m
 * segments (InitCalculate). Simulate then alternates a forward TWW pass and a backward TWZ pass
 * until the TWZ temperature at position 0 settles. Finally, ErzeugeTemperaturVerläufe turns
 * segment temperatures into per-section distance/temperature lists. The two segment dictionaries
 * are the shared state, updated in place by each stage.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Physics.InlinerBerechnung
{
    public static class InlinerTemperatureCalculator
    {
        /// <summary>
        /// Segment length in metres and the step of the dictionary keys. Every key is computed as
        /// index * Step in each loop, so lookups hit the stored keys exactly.
        /// </summary>
        private const double Step = 0.1;

        /// <summary>
        /// Runs the three stages in order. startTemperatur (°C) is the initial temperature of all
        /// segments and the starting value of every forward pass. Returns one profile per section
        /// Id.
        /// </summary>
        public static IDictionary<string, IList<KeyValuePair<Länge, Temperatur>>> Calculate(InlinerSection[] inlinerSections, double startTemperatur)
        {
            double inlinerLengthTww;
            double inlinerLengthTwz;
            int segmentCount;
            InlinerSegmentList twwSegmentListe;
            InlinerSegmentList twzSegmentListe;
            double tstart;
            InitCalculate(inlinerSections, startTemperatur,
                out inlinerLengthTww,
                out inlinerLengthTwz,
                out segmentCount,
                out twwSegmentListe,
                out twzSegmentListe,
                out tstart);

            Simulate(twzSegmentListe, tstart, segmentCount, twwSegmentListe, inlinerLengthTww, inlinerLengthTwz);

            return ErzeugeTemperaturVerläufe(inlinerSections, segmentCount, twwSegmentListe, twzSegmentListe);
        }

        private static void InitCalculate(InlinerSection[] inlinerSections, double startTemperatur,
            out double inlinerLengthTww,
            out double inlinerLengthTwz,
            out int segmentCount,
            out InlinerSegmentList twwSegmentListe,
            out InlinerSegmentList twzSegmentListe,
            out double tstart)
        {
            // Section 0 must be as long as all following sections together, within 1 mm, otherwise
            // InvalidInlinerLengthsException is thrown. With a single section the sum is 0, so
            // that passes only for a section of at most 1 mm.
            inlinerLengthTww = inlinerSections.Skip(1).Sum(sec => sec.Länge.InMeter);
            if (Math.Abs(inlinerSections[0].Länge.InMeter - inlinerLengthTww) > 0.001)
            {
                throw new InvalidInlinerLengthsException(inlinerSections[0].Länge, Länge.FromMeter(inlinerLengthTww));
            }

            inlinerLengthTwz = inlinerLengthTww;

            // Example: 2.35 m gives 23 full steps. Since 23 × 0.1 < 2.35, one step is added for
            // the remainder, and the final increment adds the point at position 0. That makes 25
            // segments at 0.0 … 2.4 m, so the last position can lie beyond the real length.
            segmentCount = (int)(inlinerLengthTwz / Step);

            if (segmentCount * Step < inlinerLengthTwz)
            {
                segmentCount++;
            }
            segmentCount++;

            twwSegmentListe = new InlinerSegmentList();
            twzSegmentListe = new InlinerSegmentList();
            tstart = startTemperatur;

            // The TWW list is filled from the last section towards section 1, so position 0
            // belongs to the last section. currentTemp holds the cumulative end position, in
            // metres, of the sections passed so far.
            int currentSectionIndex = (inlinerSections.Length - 1);
            double currentTemp = inlinerSections[currentSectionIndex].Länge.InMeter;
            double currentInnerDiameter = inlinerSections[currentSectionIndex].Innendurchmesser.InMilliMeter;
            double currentOuterDiameter = inlinerSections[currentSectionIndex].Außendurchmesser.InMilliMeter;
            double currentHydDiameter = inlinerSections[currentSectionIndex].HydraulischerDurchmesser.InMilliMeter;
            double currentFlowVelocity = inlinerSections[currentSectionIndex].Fließgeschwindigkeit.InMeterProSec;
            for (int currentToseStepIndex = 0; currentToseStepIndex < segmentCount; currentToseStepIndex++)
            {
                // if next section is used, set attributes
                if (currentToseStepIndex * Step > currentTemp && currentSectionIndex > 1)
                {
                    // Moves to the next lower section once the position passes the accumulated
                    // length. The currentSectionIndex > 1 guard keeps section 0 out of this list,
                    // so steps past the total stay on section 1.
                    currentSectionIndex--;
                    currentTemp += inlinerSections[currentSectionIndex].Länge.InMeter;
                    currentInnerDiameter = inlinerSections[currentSectionIndex].Innendurchmesser.InMilliMeter;
                    currentOuterDiameter = inlinerSections[currentSectionIndex].Außendurchmesser.InMilliMeter;
                    currentHydDiameter = inlinerSections[currentSectionIndex].HydraulischerDurchmesser.InMilliMeter;
                    currentFlowVelocity = inlinerSections[currentSectionIndex].Fließgeschwindigkeit.InMeterProSec;
                }

                // Every segment starts at tstart. Simulate overwrites only T, and the geometry
                // fields stay fixed.
                var segment = new InlinerSegment()
                {
                    Length = currentToseStepIndex * Step,
                    T = tstart,
                    Section = inlinerSections[currentSectionIndex],
                    Di = currentInnerDiameter,
                    Da = currentOuterDiameter,
                    Dh = currentHydDiameter,
                    V = currentFlowVelocity,
                };

                twwSegmentListe.Add(segment.Length, segment);
            }

            // The TWZ list starts on section 0, whose length matches the total within 1 mm. The
            // branch below therefore only advances when a step position falls strictly between
            // that length and the total; otherwise every TWZ segment carries section 0's geometry.
            currentSectionIndex = 0;
            currentTemp = inlinerSections[currentSectionIndex].Länge.InMeter;
            currentInnerDiameter = inlinerSections[currentSectionIndex].Innendurchmesser.InMilliMeter;
            currentOuterDiameter = inlinerSections[currentSectionIndex].Außendurchmesser.InMilliMeter;
            currentHydDiameter = inlinerSections[currentSectionIndex].HydraulischerDurchmesser.InMilliMeter;
            currentFlowVelocity = inlinerSections[currentSectionIndex].Fließgeschwindigkeit.InMeterProSec;
            for (int currentToseStepIndex = 0; currentToseStepIndex < segmentCount; currentToseStepIndex++)
            {
                // if next section is used, set attributes
                if (currentToseStepIndex * Step > currentTemp && currentToseStepIndex * Step < inlinerLengthTwz)
                {
                    currentSectionIndex++;
                    currentTemp += inlinerSections[currentSectionIndex].Länge.InMeter;
                    currentInnerDiameter = inlinerSections[currentSectionIndex].Innendurchmesser.InMilliMeter;
                    currentOuterDiameter = inlinerSections[currentSectionIndex].Außendurchmesser.InMilliMeter;
                    currentHydDiameter = inlinerSections[currentSectionIndex].HydraulischerDurchmesser.InMilliMeter;
                    currentFlowVelocity = inlinerSections[currentSectionIndex].Fließgeschwindigkeit.InMeterProSec;
                }

                var segment = new InlinerSegment()
                {
                    Length = currentToseStepIndex * Step,
                    T = tstart,
                    Section = inlinerSections[currentSectionIndex],
                    Di = currentInnerDiameter,
                    Da = currentOuterDiameter,
                    Dh = currentHydDiameter,
                    V = currentFlowVelocity,
                };

                twzSegmentListe.Add(segment.Length, segment);
            }
        }

        /// <summary>
        /// One 0.1 m step of one stream. Di, Da and Dh are diameters in millimetres, V is the flow
        /// velocity in m/s, Length is the step position in metres and T the current temperature in
        /// °C.
        /// </summary>
        private class InlinerSegment
        {
            public double Di;
            public double Da;
            public double Dh;

            public double V;

            public double Length;

            public double T;
            public InlinerSection Section;
        }

        private class InlinerSegmentList : Dictionary<double, InlinerSegment>
        {
        }

        /// <summary>
        /// Fixed-point iteration. Each round runs a forward pass that updates TWW temperatures from
        /// tstart, using the TWZ temperatures of the previous round. It then runs a backward pass
        /// that updates TWZ temperatures from the far end, using the fresh TWW values. Rounds
        /// repeat while the TWZ temperature at position 0 changes by more than 0.01 K.
        /// </summary>
        private static void Simulate(
            InlinerSegmentList twzSegmentListe,
            double tstart,
            int segmentCount,
            InlinerSegmentList twwSegmentListe,
            double inlinerLengthTww,
            double inlinerLengthTwz)
        {
            // Sentinel far from any real temperature, so the first round always runs.
            double lastTwzStart = -1000;

            while (Math.Abs(lastTwzStart - twzSegmentListe[0].T) > 0.01)
            {
                lastTwzStart = twzSegmentListe[0].T;

                double currentTemp = tstart;
                InlinerSection curSection = null;

                for (int currentTSeStepIndex = 0; currentTSeStepIndex < segmentCount; currentTSeStepIndex++)
                {
                    InlinerSegment segmentFromTww = twwSegmentListe[currentTSeStepIndex * Step];
                    InlinerSegment segmentFromTwz = twzSegmentListe[currentTSeStepIndex * Step];

                    // When the step enters a different section, that section's
                    // StartTemperaturCallback, if set, replaces the running temperature. The value
                    // is passed in and read back in °C.
                    if (segmentFromTww.Section != curSection)
                    {
                        curSection = segmentFromTww.Section;
                        if (curSection.StartTemperaturCallback != null)
                        {
                            currentTemp = curSection.StartTemperaturCallback(Temperatur.FromGradC(currentTemp)).InGradC;
                        }
                    }

                    double delta = 0;

                    // Loss to ambient air through pipe wall and insulation over one step. A NaN
                    // result is skipped.
                    var deltaT_Insulation = CalcDeltaT_Insulation(Step, currentTemp, segmentFromTww.Section);
                    if (!double.IsNaN(deltaT_Insulation)) delta += deltaT_Insulation;

                    //TWW
                    var deltaT = CalcInlinerDT_TWW(inlinerLengthTww, currentTemp, segmentFromTww, segmentFromTwz);
                    // Heat exchanged with the TWZ segment at the same position, based on its
                    // temperature from the previous round (tstart in the first round). NaN and
                    // infinite values are skipped, so a bad step leaves this term out of the
                    // running temperature.
                    if (!double.IsNaN(deltaT) && !double.IsInfinity(deltaT)) delta += deltaT;

                    if (!double.IsInfinity(delta))
                    {
                        currentTemp -= delta;
                    }
                    segmentFromTww.T = currentTemp;
                }

                // The backward pass continues from the temperature reached at the far end of the
                // TWW pass. The TWZ stream thus starts where the TWW stream ends, and its value at
                // index 0 is the one checked for convergence.
                for (int currentTSeStepIndex = (segmentCount - 1); currentTSeStepIndex >= 0; currentTSeStepIndex--)
                {
                    InlinerSegment segmentFromTww = twwSegmentListe[currentTSeStepIndex * Step];
                    InlinerSegment segmentFromTwz = twzSegmentListe[currentTSeStepIndex * Step];

                    double delta = 0;

                    //TWZ
                    var deltaT = CalcInlinerDT_TWZ(inlinerLengthTwz, currentTemp, segmentFromTww, segmentFromTwz);
                    if (!double.IsNaN(deltaT) && !double.IsInfinity(deltaT)) delta += deltaT;

                    // Only finite exchange values were added, so delta is finite here. A positive
                    // delta means this stream is warmer than the adjacent TWW segment and cools
                    // it.
                    currentTemp -= delta;
                    segmentFromTwz.T = currentTemp;
                }
            }
        }

        /// <summary>
        /// Builds one list per section, keyed by section Id, and Dictionary.Add throws on a
        /// duplicate Id. Distances are relative to the first segment found for the section. Each
        /// list ends with an extra point at the section's full length that repeats the last
        /// temperature.
        /// </summary>
        private static Dictionary<string, IList<KeyValuePair<Länge, Temperatur>>> ErzeugeTemperaturVerläufe(InlinerSection[] inlinerSections,
            int segmentCount,
            InlinerSegmentList twwSegmentListe,
            InlinerSegmentList twzSegmentListe)
        {
            var result = new Dictionary<string, IList<KeyValuePair<Länge, Temperatur>>>();

            foreach (var section in inlinerSections)
            {
                var values = new List<KeyValuePair<Länge, Temperatur>>();
                double lastLen = -1;
                // Section 0 is read from the TWZ list, all others from the TWW list.
                bool isTwz = section == inlinerSections.First();

                // TWW
                if (!isTwz)
                {
                    for (int currentToseStepIndex = 0; currentToseStepIndex < segmentCount; currentToseStepIndex++)
                    {
                        InlinerSegment segmentTww = twwSegmentListe[currentToseStepIndex * Step];

                        if (segmentTww.Section == section)
                        {
                            // lastLen stays -1 until the first matching segment, which then fixes
                            // the origin, so that segment gets distance 0.
                            if (Math.Abs(lastLen + 1) < double.Epsilon) lastLen = segmentTww.Length;
                            values.Add(new KeyValuePair<Länge, Temperatur>(Länge.FromMeter(segmentTww.Length - lastLen), Temperatur.FromGradC(segmentTww.T)));
                        }
                    }
                }

                // TWZ
                if (isTwz)
                {
                    // Section 0 is walked from the far end back to position 0, following the TWZ
                    // flow direction. Distances are negated so they grow as the position falls:
                    // with the first match at 2.4 m, a segment at 2.1 m gets 0.3 m.
                    for (int currentToseStepIndex = segmentCount - 1; currentToseStepIndex >= 0; currentToseStepIndex--)
                    {
                        InlinerSegment segmentTwz = twzSegmentListe[currentToseStepIndex * Step];

                        if (segmentTwz.Section == section)
                        {
                            if (Math.Abs(lastLen + 1) < double.Epsilon) lastLen = segmentTwz.Length;
                            values.Add(new KeyValuePair<Länge, Temperatur>(Länge.FromMeter(-(segmentTwz.Length - lastLen)), Temperatur.FromGradC(segmentTwz.T)));
                        }
                    }
                }

                // extend last
                if (values.Count > 0)
                {
                    // Skipped for a section that received no segments, which then maps to an empty
                    // list.
                    var lastTemperatur = values.Last().Value;
                    values.Add(new KeyValuePair<Länge, Temperatur>(Länge.FromMeter(section.Länge.InMeter), lastTemperatur));
                }

                result.Add(section.Id, values);
            }

            return result;
        }


        /// <summary>
        /// Water density in kg/m³ from a temperature in °C. It is 1000 at or below 4 °C and for NaN
        /// or infinite input, otherwise 1000 − ((t − 4)/10)^1.65. Example: 60 °C gives 1000 −
        /// 5.6^1.65 ≈ 982.8.
        /// </summary>
        private static double CalcDensity(double t)
        {
            var density = 1000.0;

            if (!double.IsNaN(t) && !double.IsInfinity(t) && t > 4)
            {
                density = 1000 - Math.Pow((t - 4) / 10, 1.65);
            }

            return density;
        }

        /// <summary>
        /// Temperature drop in K of the TWW stream over one step, caused by heat passed to the TWZ
        /// segment. k is the heat transfer per metre and kelvin, from three resistances in series:
        /// the TWZ film on the inner diameter, the pipe wall, and the TWW film on the outer
        /// diameter. All geometry comes from the TWZ section.
        /// </summary>
        private static double CalcInlinerDT_TWW(double inlinerLength, double currTemp, InlinerSegment tww, InlinerSegment twz)
        {
            var alphaInsideTWW = CalcAlphaTww(inlinerLength, currTemp, tww, twz);
            var alphaInsideTWZ = CalcAlphaTwz(inlinerLength, currTemp, twz);

            double k = Math.PI / (
                    // inner heat resistance
                   1 / (alphaInsideTWZ * twz.Section.Innendurchmesser.InMeter)

                   // pipe
                   + 1 / (2 * twz.Section.LambdaRohr.InWattProMeterKelvin) * Math.Log(twz.Section.Außendurchmesser / twz.Section.Innendurchmesser)

                   // outer heat tranfer
                   + 1 / (alphaInsideTWW * twz.Section.Außendurchmesser.InMeter));

            // Heat over one step in kW. It is positive when this stream is warmer than the TWZ
            // segment, so the caller's subtraction cools it.
            var qdot_km = k * Step * (currTemp - twz.T) / 1000; // kW
            // Capacity rate in kW/K: litres per second to m³/s, times density, times 4.186
            // kJ/(kg·K). Example: 0.5 l/s at 1000 kg/m³ gives 2.093 kW/K, so 0.002 kW yields a
            // drop of about 0.00096 K. Zero flow gives a non-finite ratio, which Simulate skips.
            var qdot = tww.Section.Volumenstrom.InLtrProSek / 1000 * CalcDensity(currTemp) * 4.186;// kW
            var DeltaT_km = qdot_km / qdot;
            return DeltaT_km;
        }
        /// <summary>
        /// Counterpart of CalcInlinerDT_TWW for the backward pass, with the same k. The difference
        /// is taken against the TWW segment temperature, and the capacity rate uses the TWZ
        /// section's flow.
        /// </summary>
        private static double CalcInlinerDT_TWZ(double inlinerLength, double currTemp, InlinerSegment tww, InlinerSegment twz)
        {
            var alphaInsideTWW = CalcAlphaTww(inlinerLength, currTemp, tww, twz);
            var alphaInsideTWZ = CalcAlphaTwz(inlinerLength, currTemp, twz);

            double k = Math.PI / (
                    // inner heat resistance
                   1 / (alphaInsideTWZ * twz.Section.Innendurchmesser.InMeter)

                   // pipe
                   + 1 / (2 * twz.Section.LambdaRohr.InWattProMeterKelvin) * Math.Log(twz.Section.Außendurchmesser / twz.Section.Innendurchmesser)

                   // outer heat tranfer
                   + 1 / (alphaInsideTWW * twz.Section.Außendurchmesser.InMeter));

            var qdot_km = k * Step * (currTemp - tww.T) / 1000; // kW
            var qdot = twz.Section.Volumenstrom.InLtrProSek / 1000 * CalcDensity(currTemp) * 4.186;// kW

            var DeltaT_km = qdot_km / qdot;

            return DeltaT_km;
        }

        /// <summary>
        /// Heat transfer coefficient in W/(m²·K) on the TWW side, from temperature fits for water
        /// properties and geometry in millimetres. The diameter ratio is the TWW inner diameter
        /// against the TWZ outer diameter, and Dh and velocity come from the TWW segment.
        /// </summary>
        private static double CalcAlphaTww(double inlinerLength, double currTemp,
            InlinerSegment tww,
            InlinerSegment twz)
        {

            var innerDiameter = tww.Di;
            var outerDiameter = twz.Da;
            var hydraulischerDurchmesser = tww.Dh;
            var currFlowVelocity = tww.V;

            //8.3.1
            var Kn1 = 0.165 * Math.Pow(innerDiameter / outerDiameter, 0.32);
            var Kn2 = 5.385 * Math.Pow(innerDiameter / outerDiameter, Kn1);

            //8.3.2.2
            var Pr = 13.47 * Math.Exp(-1 / (26 / currTemp + 0.23));
            // Teta and Lambda derive from the Prandtl number Pr, which is about 2.98 at 60 °C.
            var Teta = 1.1 - 1 / (3.4 + 0.0667 * Pr);
            var Lambda = 0.35 + 1 / (7.825 + 2.6 * Math.Pow(Pr, 0.5));
            // Kinematic viscosity in m²/s, about 4.73e-7 at 60 °C.
            var Ny = (0.073 + Math.Pow(0.7625 + (currTemp / 73.3), -2)) / 1000000;


            //8.3 natural
            var Re = (currFlowVelocity * hydraulischerDurchmesser / 1000) / (Ny);
            // Re uses Dh in metres. Re1 scales Re·Pr by Dh over the inliner length for the
            // developing-flow term. Example: 0.5 m/s and Dh 20 mm at 60 °C give Re ≈ 21 100.
            var Re1 = Re * Pr * ((hydraulischerDurchmesser / 1000) / inlinerLength);
            // Laminar Nusselt number, taken as the cube root of the cubed Kn2 plus the cubed
            // developing-flow term.
            var Num_o = Math.Pow(Math.Pow(Kn2, 3) + Math.Pow((Teta / (1 - Lambda) * Math.Pow(Re1, Lambda)), 3), 1.0 / 3.0);

            //forced
            var thermalConductivity = 0.684 - Math.Pow(Math.Abs((currTemp - 132.0) / 327.6), 2.3);
            // thermalConductivity is in W/(m·K). Dividing it by Dh in metres turns a Nusselt
            // number into a coefficient.
            var alpha_c_natural = Num_o * (thermalConductivity / (hydraulischerDurchmesser / 1000));

            //convection
            var gamma = Math.Pow(2300 / Re, 1.6);
            // gamma = (2300/Re)^1.6 weights the laminar Nusselt number against the turbulent one,
            // Nua. Cl, computed from log10(Re/7), feeds Nua.
            var Cl = 0.125 * Math.Pow((1.8 * Math.Log10(Re / 7)), -2);
            var Nua = Cl * Re * Pr / (1 + 12.7 * Math.Pow(Cl, 0.5) * (Math.Pow(Pr, 2.0 / 3.0) - 1));
            // Scales Nua by the diameter ratio.
            var Kd = 0.86 * Math.Pow(innerDiameter / outerDiameter, 0.16);

            var Nu_f_alpha = Nua * Kd;
            var Nu_comb = gamma * Num_o + (1 - gamma) * Nu_f_alpha;


            var alpha_comb = (Nu_comb) * (thermalConductivity / (hydraulischerDurchmesser / 1000));

            // Above Re 2320 the blended value is returned, otherwise the laminar one. At Re 21
            // 100, gamma ≈ 0.029, so the turbulent term dominates.
            if (Re > 2320)
            {
                return alpha_comb;
            }
            else
            {
                return alpha_c_natural;
            }
        }
        /// <summary>
        /// Same correlations as CalcAlphaTww for the TWZ side, with all geometry taken from the TWZ
        /// segment. Only the correction Kd differs.
        /// </summary>
        private static double CalcAlphaTwz(double inlinerLength, double currTemp, InlinerSegment twz)
        {

            var innerDiameter = twz.Di;
            var outerDiameter = twz.Da;
            var hydraulischerDurchmesser = twz.Dh;
            var currFlowVelocity = twz.V;

            //8.3.1
            var Kn1 = 0.165 * Math.Pow(innerDiameter / outerDiameter, 0.32);
            var Kn2 = 5.385 * Math.Pow(innerDiameter / outerDiameter, Kn1);

            //8.3.2.2
            var Pr = 13.47 * Math.Exp(-1 / (26 / currTemp + 0.23));
            var Teta = 1.1 - 1 / (3.4 + 0.0667 * Pr);
            var Lambda = 0.35 + 1 / (7.825 + 2.6 * Math.Pow(Pr, 0.5));
            var Ny = (0.073 + Math.Pow(0.7625 + (currTemp / 73.3), -2)) / 1000000;


            //8.3 natural
            var Re = (currFlowVelocity * hydraulischerDurchmesser / 1000) / (Ny);
            var Re1 = Re * Pr * ((hydraulischerDurchmesser / 1000) / inlinerLength);
            var Num_o = Math.Pow(Math.Pow(Kn2, 3) + Math.Pow((Teta / (1 - Lambda) * Math.Pow(Re1, Lambda)), 3), 1.0 / 3.0);

            //forced
            var thermalConductivity = 0.684 - Math.Pow(Math.Abs((currTemp - 132.0) / 327.6), 2.3);
            var alpha_c_natural = Num_o * (thermalConductivity / (hydraulischerDurchmesser / 1000));

            //convection
            var gamma = Math.Pow(2300 / Re, 1.6);
            var Cl = 0.125 * Math.Pow((1.8 * Math.Log10(Re / 7)), -2);
            var Nua = Cl * Re * Pr / (1 + 12.7 * Math.Pow(Cl, 0.5) * (Math.Pow(Pr, 2.0 / 3.0) - 1));
            // Length correction 1 + (Dh/L)^(2/3) instead of a diameter-ratio factor.
            var Kd = 1 + Math.Pow((hydraulischerDurchmesser / 1000 / inlinerLength), 2.0 / 3.0);

            var Nu_f_alpha = Nua * Kd;
            var Nu_comb = gamma * Num_o + (1 - gamma) * Nu_f_alpha;


            var alpha_comb = (Nu_comb) * (thermalConductivity / (hydraulischerDurchmesser / 1000));

            if (Re > 2320)
            {
                return alpha_comb;
            }
            else
            {
                return alpha_c_natural;
            }
        }


        /// <summary>
        /// Returns 0 for zero flow, since the public overload divides by the flow.
        /// </summary>
        private static double CalcDeltaT_Insulation(double length, double currentTemp, InlinerSection section)
        {
            if (section.Volumenstrom == Volumenstrom.Zero)
            {
                return 0;
            }

            return CalcDeltaT_Insulation(length, currentTemp, section.Außendurchmesser, section.Innendurchmesser, section.AußendurchmesserDämmung,
                section.LambdaRohr, section.LambdaDämmung, section.UmgebungsluftTemperatur, section.Volumenstrom);
        }

        /// <summary>
        /// Temperature drop in K along a pipe of the given length that loses heat to ambient air.
        /// Four resistances in series give k = π/ΣR: a film term with 4700 on the pipe outer
        /// diameter, the pipe wall, the insulation, and a convection term with 10 on the insulation
        /// diameter.
        /// </summary>
        public static double CalcDeltaT_Insulation(double length, double currentTemp, Durchmesser außenDurchmesser, Durchmesser innenDurchmesser,
            Durchmesser außenDurchmesserDämmung, Wärmeleitfähigkeit lambdaRohr, Wärmeleitfähigkeit lambdaDämmung,
            Temperatur umgebungsluftTemperatur, Volumenstrom volumenstrom)
        {
            double alpha_i = 10;
            double R1 = 1 / (4700 * außenDurchmesser.InMeter);

            //innen
            double R2 = 0;

            // A zero pipe conductivity drops the wall term instead of dividing by zero. A diameter
            // ratio that is infinite or not positive throws.
            if (Math.Abs(lambdaRohr.InWattProMeterKelvin) > double.Epsilon)
            {
                var qLambdaRohrCpl = außenDurchmesser / innenDurchmesser;
                if (double.IsInfinity(qLambdaRohrCpl) || qLambdaRohrCpl <= 0)
                {
                    throw new InvalidOperationException(string.Format("'{0}': Ungültiger LambdaRohr-Quotient: {1}", nameof(CalcDeltaT_Insulation), qLambdaRohrCpl));
                }
                R2 = 1 / (2 * lambdaRohr.InWattProMeterKelvin) * Math.Log(außenDurchmesser / innenDurchmesser);
            }

            //außen
            double R3 = 0;

            // The insulation layer is handled the same way, using the ratio of the insulation
            // diameter to the pipe outer diameter.
            if (Math.Abs(lambdaDämmung.InWattProMeterKelvin) > double.Epsilon)
            {
                var qLambdaDämmungCpl = außenDurchmesserDämmung / außenDurchmesser;
                if (double.IsInfinity(qLambdaDämmungCpl) || qLambdaDämmungCpl <= 0)
                {
                    throw new InvalidOperationException(string.Format("'{0}': Ungültiger LambdaDämmung-Quotient: {1}", nameof(CalcDeltaT_Insulation), qLambdaDämmungCpl));
                }
                R3 = 1 / (2 * lambdaDämmung.InWattProMeterKelvin) * Math.Log(außenDurchmesserDämmung / außenDurchmesser);
            }

            //außen konv
            double R4 = 1 / (alpha_i * außenDurchmesserDämmung.InMeter);

            double k = Math.PI / (R1 + R2 + R3 + R4);

            // Heat loss per metre in W. It is negative when the water is colder than the air,
            // which turns the drop into a rise.
            var qdot_km = k * (currentTemp - umgebungsluftTemperatur.InGradC);
            // Divides by 1.2 and by the flow in litres per hour. Example: 10 W/m over 0.1 m at
            // 1000 l/h gives 1 / 1.2 / 1000 ≈ 0.00083 K.
            var deltaT = qdot_km * length / 1.2 / volumenstrom.InLtrProH;

            // Zero flow with a non-zero loss gives infinity and throws here.
            if (double.IsInfinity(deltaT))
                throw new InvalidOperationException(string.Format("'{0}': Ungültiges Ergebnis: {1}", nameof(CalcDeltaT_Insulation), deltaT));

            return deltaT;
        }
    }
}
