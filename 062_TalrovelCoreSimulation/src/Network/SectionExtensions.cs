/*
 * Works out inlet temperatures across the pipe network. SetPrevSections must run first: for every
 * section it collects, from all flowpaths, the sections directly before it. AllocateTemp then sets
 * every inlet temperature to zero and calls SetSectionTemp on the last section of each flowpath.
 * SetSectionTemp recurses upstream through PrevSections, mixes upstream outlet temperatures
 * weighted by flow, and stores each section's TempLine. An inlet temperature of zero doubles as
 * the mark that a section has not been computed yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.InlinerBerechnung;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Network
{
    public static class SectionExtensions
    {
        #region "Publik Methoden"

        public static void AllocateTemp(
            this IEnumerable<Section> sections, IEnumerable<Flowpath> flowpathes, Temperatur baseTemp)
        {
            // The reset to zero is needed because SetSectionTemp recurses only into predecessors
            // whose inlet is still zero. A flowpath with no sections makes Last throw.
            ResetSectionTemp(sections, Temperatur.Zero);
            foreach (var fp in flowpathes)
            {
                SetSectionTemp(fp.Sections.Last(), baseTemp);
            }
        }

        public static void ResetSectionTemp(this IEnumerable<Section> sections, Temperatur temp)
        {
            foreach (Section s in sections)
            {
                s.Eingangstemperatur = temp;
            }
        }

        public static void SetPrevSections(this IEnumerable<Section> sections, IEnumerable<Flowpath> flowpathes)
        {
            foreach (Section s in sections)
            {
                SetPrevSections(s, flowpathes);
            }
        }

        #endregion

        #region "Private Helpers"

        /// <summary>
        /// Handles three cases: a section with no predecessors gets baseTemp, a lined section is
        /// computed as part of its lined chain, and any other section gets the flow-weighted mix of
        /// its predecessors.
        /// </summary>
        public static void SetSectionTemp(Section section, Temperatur baseTemp)
        {
            var outTemp = Temperatur.Zero;
            double outVs = 0;

            if (section.PrevSections == null || section.PrevSections.Count == 0)
            {
                section.Eingangstemperatur = baseTemp;

                section.TempLine = TemperatureCalculator.Calculate(section, section.Eingangstemperatur);
                return;
            }

            // Walks upstream while there is exactly one predecessor and it is also lined, so the
            // list runs from downstream to upstream. Example: a chain C←B←A with unlined P before
            // A gives the list [C, B, A], A as workingSection, and P computed recursively.
            if (section.Inliner != null)
            {
                List<Section> inlinerSections = new List<Section> { section };
                var workingSection = section;
                while (
                    workingSection.PrevSections.Count == 1 && workingSection.PrevSections[0].Inliner != null)
                {
                    workingSection = workingSection.PrevSections[0];
                    inlinerSections.Add(workingSection);
                }

                // Only the first predecessor of the chain's upstream end is computed and used as
                // the chain's inlet.
                if (workingSection.PrevSections.Count > 0)
                {
                    SetSectionTemp(workingSection.PrevSections[0], baseTemp);
                    workingSection.Eingangstemperatur = workingSection.PrevSections[0].OutputTemperature;
                }
                else
                {
                    workingSection.Eingangstemperatur = baseTemp;
                }

                // At 1 l/h or less the lined chain is calculated section by section with the
                // plain temperature calculator.
                if (section.Vs > Volumenstrom.FromLtrProH(1))
                {
                    // Above 1 l/h the whole chain goes to InlinerTemperatureCalculator in one
                    // call, starting from the upstream end's inlet in °C; the results are keyed by
                    // section Id.
                    var inlinerSectionArry =
                        inlinerSections
                            .Select(sec => sec.GetInlinerSection())
                            .ToArray();
                    var inTemp = inlinerSections.Last().Eingangstemperatur;
                    var temps = InlinerTemperatureCalculator.Calculate(inlinerSectionArry, inTemp.InGradC);

                    foreach (var s in inlinerSections)
                    {
                        s.TempLine = temps[s.Id];
                    }

                    // Inlets are then refreshed from each first predecessor's output; the upstream
                    // end's predecessor was already computed above.
                    foreach (var s in inlinerSections)
                    {
                        if (s.PrevSections.Count > 0)
                        {
                            s.Eingangstemperatur = s.PrevSections[0].OutputTemperature;
                        }
                    }
                }
                else
                {
                    // Runs from the upstream end down the chain, so each predecessor has its
                    // TempLine before its successor reads OutputTemperature; the upstream end
                    // keeps the inlet set above.
                    for (int i = inlinerSections.Count - 1; i >= 0; i--)
                    {
                        var s = inlinerSections[i];
                        if (i < inlinerSections.Count - 1)
                        {
                            s.Eingangstemperatur = s.PrevSections[0].OutputTemperature;
                        }

                        s.TempLine = TemperatureCalculator.Calculate(s, s.Eingangstemperatur);
                    }
                }

                // Lined sections return here and never reach the mixing code below.
                return;
            }

            foreach (Section prevSec in section.PrevSections)
            {
                // Predecessors still at zero are computed first, which makes the recursion follow
                // the network upstream.
                if (Math.Abs(prevSec.Eingangstemperatur.InGradC) < double.Epsilon)
                {
                    SetSectionTemp(prevSec, baseTemp);
                }

                // When no flow has been mixed yet and this predecessor has none, ambient is used
                // as a placeholder. It carries zero weight, so a later flowing predecessor
                // replaces it completely.
                if (Math.Abs(prevSec.Vs.InLtrProH) < double.Epsilon && Math.Abs(outVs) < double.Epsilon)
                {
                    outTemp = section.Umgebungstemperatur;
                }
                else
                {
                    // Running flow-weighted mean. Example: A at 60 °C and 100 l/h gives 60; adding
                    // B at 40 °C and 300 l/h gives (60·100 + 40·300) / 400 = 45. A later zero-flow
                    // predecessor leaves the mean unchanged.
                    outTemp = (outTemp * outVs + prevSec.OutputTemperature * prevSec.Vs.InLtrProH) / (prevSec.Vs.InLtrProH + outVs);

                    outVs += prevSec.Vs.InLtrProH;
                }
            }

            // A NaN or infinite mix result falls back to the ambient temperature.
            section.Eingangstemperatur = double.IsInfinity(outTemp.InGradC) || double.IsNaN(outTemp.InGradC)
                                             ? section.Umgebungstemperatur
                                             : outTemp;

            // Berechnung Temperaturanpassung
            section.TempLine = TemperatureCalculator.Calculate(section, section.Eingangstemperatur);
        }

        /// <summary>
        /// Clears the list, then wherever a section with the same Id sits at position i ≥ 1 in any
        /// flowpath, the entry at i − 1 is added unless it is already present. Example: flowpaths
        /// [S1, S2, S3] and [S4, S2] give S2 the predecessors S1 and S4.
        /// </summary>
        private static void SetPrevSections(Section section, IEnumerable<Flowpath> flowpathes)
        {
            section.PrevSections.Clear();

            foreach (Flowpath f in flowpathes)
            {
                Section[] arry = f.Sections.ToArray();
                for (int i = 1; i < arry.Length; i++)
                {
                    if (string.Compare(arry[i].Id, section.Id, StringComparison.InvariantCulture) == 0 &&
                        section.PrevSections.IndexOf(arry[i - 1]) == -1)
                    {
                        section.PrevSections.Add(arry[i - 1]);
                    }
                }
            }

            // Sorting with Section's default comparison decides which entry becomes
            // PrevSections[0], the one lined chains use.
            section.PrevSections.Sort();
        }
        #endregion
    }
}
