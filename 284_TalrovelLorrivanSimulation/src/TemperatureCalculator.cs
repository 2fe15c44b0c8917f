/*
 * Builds a temperature-over-time curve for every network section, starting from each section's Tu
 * value and appending one point per flushing step. For each step, a section's new temperature
 * comes from one of two paths. If the section begins at the network start point, the start
 * temperature is mixed into it. Otherwise it is a volume-weighted average of its own last
 * temperature and the temperatures of the sections feeding the part it draws from. The dictionary
 * of curves is the state shared across steps, and new points are appended only after all sections
 * of a step are computed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Tools.Temperature;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation;

public class TemperatureCalculator
{
    /// <summary>
    /// Steps are applied in the order the enumerable yields them, so each curve gains one point per
    /// step; the returned dictionary is the same one filled in place.
    /// </summary>
    public IReadOnlyDictionary<PartId, List<TemperatureCurvePoint>> CalculateTemperatures(
        Temperatur startTemperature, INetwork network,
        IEnumerable<IFlushingStepResult> flushingStepResults)
    {
        var temperatures = InitializeWithAmbientTemperatures(network.Sections);
        foreach (var flushingStepResult in flushingStepResults)
        {
            DistributeTemperatures(startTemperature, flushingStepResult, temperatures, network.Sections, network.Startpoint.Id);
        }

        return temperatures;
    }

    private void DistributeTemperatures(Temperatur startTemperature, 
        IFlushingStepResult flushingStepResult, 
        Dictionary<PartId, List<TemperatureCurvePoint>> temperatures, 
        INetworkSection[] networkSections, 
        PartId startpointId)
    {

        // Indexes results by id for the inflow lookups below; a duplicate id keeps the last
        // result, whereas the section lookup below throws on duplicate ids.
        var sectionResultById = new Dictionary<PartId, ISectionResult>();
        foreach (var sectionResult in flushingStepResult.SectionResults)
        {
            sectionResultById[sectionResult.Id] = sectionResult;
        }
        var sectionById = networkSections.ToDictionary(s=> s.Id, s=> s);
        var pendingPoints = new List<(List<TemperatureCurvePoint> Points, TemperatureCurvePoint Point)>();

        foreach (var temperature in temperatures)
        {
            var sectionId = temperature.Key;
            var temperatureCurvePoints = temperature.Value;
            var lastTemperaturePoint = temperatureCurvePoints.Last();

            var section = sectionById[sectionId];
            // Single throws unless the step holds exactly one result for this section, so each
            // section in the network needs a result in every step.
            ISectionResult flushingSection = flushingStepResult.SectionResults.Single(sr => sr.Id == sectionId);
            // With backward flow, water enters at the ending part; otherwise the inflow side
            // depends on whether the section lets forward flow through.
            PartId inflowPartId = flushingSection.Direction == FlowDirection.Backward ? section.EndingPart
                : GetInflowPartId(sectionId, networkSections);
            var inflowingSections = GetInflowingNetworkSections(flushingStepResult, inflowPartId, networkSections).ToArray();
            IEnumerable<ISectionResult> inflowingSectionResults = inflowingSections.Select(s=> sectionResultById[s.Id]);
            // Only the section whose starting part is the network start point gets its result
            // passed here, which selects the mixing branch.
            Temperatur nextTemperature = CalculateNextTemperatureForSection(flushingSection, inflowingSectionResults, lastTemperaturePoint.Temperature, temperatures, startpointId == section.StartingPart ? sectionResultById[sectionId] : null, startTemperature);
            // Points are collected rather than appended at once, so every section in this step
            // reads its neighbours' previous-step temperatures whatever the dictionary order.
            pendingPoints.Add((temperatureCurvePoints, new TemperatureCurvePoint(lastTemperaturePoint.TimeSpan + flushingStepResult.Duration, nextTemperature)));
        }

        foreach (var pending in pendingPoints)
        {
            pending.Points.Add(pending.Point);
        }
    }

    /// <summary>
    /// Returns null when the id is unknown; sections passable forward at zero pressure take water
    /// at their starting part, all others at their ending part.
    /// </summary>
    private static PartId GetInflowPartId(PartId sectionId, INetworkSection[] sections)
    {
        INetworkSection? section = sections.FirstOrDefault(s=> s.Id == sectionId);
        if (section == null) return null;
        if (section.CanFlowThrough(FlowDirection.Forward,Druck.Zero,Druck.Zero)) return section.StartingPart;
        return section.EndingPart;
    }

    /// <summary>
    /// Yields the sections whose flow in this step ends at the part: those starting there and
    /// flowing backward, or ending there and flowing forward, each also passable in that direction
    /// at zero pressure.
    /// </summary>
    private static IEnumerable<INetworkSection> GetInflowingNetworkSections(IFlushingStepResult flushingStepResult, PartId partId, INetworkSection[] networkSections)
    {
        var sections = networkSections.Where(s=> Equals(s.EndingPart, partId) || Equals(s.StartingPart, partId));
        
        foreach (var networkSection in sections)
        {
            var flushingSection = flushingStepResult.SectionResults.Single(fs=>fs.Id == networkSection.Id);
            if (networkSection.StartingPart == partId && flushingSection.Direction == FlowDirection.Backward
                && networkSection.CanFlowThrough(FlowDirection.Backward, Druck.Zero, Druck.Zero))
            {
                yield return networkSection;
                continue;
            }

            if (networkSection.EndingPart == partId && flushingSection.Direction == FlowDirection.Forward
                && networkSection.CanFlowThrough(FlowDirection.Forward, Druck.Zero, Druck.Zero))
            {
                yield return networkSection;
                continue;
            }
        }

    }

    private Temperatur CalculateNextTemperatureForSection(ISectionResult sectionResult, 
        IEnumerable<ISectionResult> inflowingSectionResults, 
        Temperatur lastTemperature, 
        Dictionary<PartId, List<TemperatureCurvePoint>> temperatures, 
        ISectionResult startPointSection,
        Temperatur startTemperature)
    {
        // At the start point, inflows are ignored and two equal masses, one at the start
        // temperature and one at the previous temperature, are mixed.
        if (startPointSection != null)
        {
            var mixer = new Mixer();
            var result = mixer.Mix(new MassTemp(Masse.FromKg(50), startTemperature), new MassTemp(Masse.FromKg(50), lastTemperature));
            return result.Temperatur;
        }
        // Inflows with no flushed volume contribute nothing; if none remain, the temperature stays
        // unchanged.
        var inflows = inflowingSectionResults.Where(s=>s.SpülvolumenInOut > Volumen.Zero).ToArray();
        if (inflows.Any() == false) return lastTemperature;
        // Volume-weighted average: own 10 L at 20 °C plus an inflow of 30 L at 60 °C gives (200 +
        // 1800) / 40 = 50 °C. A zero own volume still works as long as one inflow is positive.
        double totalEnergy = sectionResult.SpülvolumenInOut.InLtr* lastTemperature.InGradC;
        double totalMass = sectionResult.SpülvolumenInOut.InLtr;
        foreach (var inflowSection in inflows)
        {
            TemperatureCurvePoint temperaturePoint = temperatures[inflowSection.Id].Last();
            double partMass = inflowSection.SpülvolumenInOut.InLtr;
            double partEnergy = partMass * temperaturePoint.Temperature.InGradC;
            totalEnergy += partEnergy;
            totalMass += partMass;
        }

        return Temperatur.FromGradC(totalEnergy/totalMass);
    }

    private Dictionary<PartId, List<TemperatureCurvePoint>> InitializeWithAmbientTemperatures(INetworkSection[] sections)
    {
        var result = new Dictionary<PartId, List<TemperatureCurvePoint>>();
        foreach (var section in sections)
        {
            // Every curve starts at time zero with the section's Tu value.
            result[section.Id] = [new TemperatureCurvePoint(TimeSpan.Zero, section.Tu)];
        }
        return result;
    }
}
