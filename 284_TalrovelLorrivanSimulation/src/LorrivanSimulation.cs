/*
 * Runs a flushing simulation step by step and returns one aggregated result. Each flushing step
 * gets a fresh Hardy Cross container whose sections start at either ambient or initial medium
 * temperature. That value is then replaced by the medium temperature from an earlier step result
 * for the same section, and the engine runs the step. After every step is done, durations,
 * temperature curves and turbulence messages are computed over the collected step results, whose
 * volumes and durations are then summed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using Talrovel.Lorrivan.Simulation.Properties;
using Talrovel.Lorrivan.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Tools;
using Serilog.Core;

namespace Talrovel.Lorrivan.Simulation;

/// <summary>
/// Callers can subscribe to ProgressChanged for status text and can set Logger; Logger is used only
/// when it is not null.
/// </summary>
public class LorrivanSimulation : ISimulation
{
    public event EventHandler<string>? ProgressChanged;
    public Logger? Logger { get; set; }
    
    private readonly TemperatureCalculator _temperatureCalculator = new TemperatureCalculator();

    public ISimulationResult Simulate(INetwork network, FlushingTable flushingTable)
    {
        Logger?.Information("LorrivanSimulation.Simulate, steps={FlushingStepCount}", flushingTable.Sequences.Count());
        
        // Keyed by step, so if the table yields the same step twice, the later result replaces the
        // earlier one while the progress counter still advances.
        Dictionary<FlushingStep, FlushingStepResult> stepResults = new Dictionary<FlushingStep, FlushingStepResult>();

        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        OnProgressChanged(Resources.LorrivanSimulation_Simulate_Simulation_wurde_gestartet_);
        
        // Materialized once so that the loop and the "x of y" progress total come from the same
        // sequence.
        FlushingStep[] flushingSequences = flushingTable.Sequences.ToArray();
        
        int index = 0;
        foreach (FlushingStep flushingStep in flushingSequences)
        {
            HardyCrossNetworkContainer hardyCrossNetworkContainer = new(network, flushingStep);
            foreach (SectionCalculationModell section in hardyCrossNetworkContainer.CalculationSections)
            {
                section.CalculationTemperature = flushingStep.Parameter.CalculateOnlyWithAmbientTemperature
                    ? section.NetworkSection.Tu
                    : section.NetworkSection.InitialMediumTemperature;
            }


            // Must run after the defaults above and before the engine, so carried-over
            // temperatures take effect. On the first step no results exist yet, so the defaults
            // stay.
            AssignMediumTemperatureFromLastSteps(stepResults.Values.ToArray(), hardyCrossNetworkContainer.CalculationSections);
            // Stored before the next iteration so that the next step can read this step's section
            // temperatures.
            stepResults[flushingStep] =
                HardyCrossEngine.SimulateFlushingSequence(hardyCrossNetworkContainer, flushingStep, network, Logger);

            // The pre-increment makes the count 1-based: the first of three steps reports 1 of 3.
            OnProgressChanged(string.Format(Resources.LorrivanSimulation_Simulate__0__von__1__Sequenzen_wurde_n__simuliert_, ++index, flushingSequences.Length));
        }
        
        OnProgressChanged(Resources.LorrivanSimulation_Simulate_Spülzeiten_werden_ermittelt_);
        // Runs only once all steps are simulated, because it works on the whole result dictionary.
        FlushVolumeExchanger.CalculateDurations(stepResults, network);

        // The supply's water temperature is that of the water first in the section leaving it.
        IReadOnlyDictionary<PartId, List<TemperatureCurvePoint>> temperatureCurves =
            _temperatureCalculator.CalculateTemperatures(
                network.Sections.First(s => Equals(s.StartingPart, network.Startpoint.Id)).InitialMediumTemperature,
                network, stepResults.Values);
        
        OnProgressChanged(Resources.LorrivanSimulation_Simulate_Ergebnis_wird_validiert_);
        SimulationResultValidator simulationResultValidator = new();
        foreach (KeyValuePair<FlushingStep, FlushingStepResult> simulationStepResultTuple in stepResults)
        {
            FlushingStepResult simulationStepResult = simulationStepResultTuple.Value;
            List<Message> simulationStepMessages = new();

            // Stagnant steps are not checked for turbulence and end up with an empty message
            // array.
            if (!simulationStepResult.IsStagnant)
            {
                // Passed on so the validator knows whether circulation pipes belong to this step's
                // check.
                bool calculateCirculationPipes = simulationStepResultTuple.Key.Parameter.FlushCirculationPipes;
                IEnumerable<ISectionResult> invalidTurbulenceSectionResults =
                    simulationResultValidator.GetInvalidTurbulenceSectionResults(simulationStepResult.SectionResults, calculateCirculationPipes);
                // AddRange enumerates the lazy iterator here, so exactly one message per step is
                // produced immediately.
                IEnumerable<Message> messages = GetInvalidTurbulenceMessagesToSimulationStepResult(invalidTurbulenceSectionResults, simulationStepResult);
                simulationStepMessages.AddRange(messages);
            }
            
            simulationStepResult.Messages = simulationStepMessages.ToArray();
        }

        // The temperature curve lists are copied into arrays for the result.
        ISimulationResult simulationResult = CreateSimulationResult(network, stepResults.Values, 
            temperatureCurves.ToDictionary(x => x.Key, x => x.Value.ToArray()));
        
        stopwatch.Stop();
        
        OnProgressChanged(string.Format(Resources.LorrivanSimulation_Simulate_Die_Simulation_wurde_erfolgreich_in_der_Zeit_von__0__durchgeführt, stopwatch.Elapsed.ToString(@"hh\:mm\:ss")));
        
        return simulationResult;
    }

    /// <summary>
    /// Section classification relies only on the last step result. A section is counted as flushed
    /// if that step reports it fully flushed and not circulating. Dry heating pipes are all
    /// remaining sections that are neither circulating nor flushed. For example, with 10 sections,
    /// 3 circulating and 4 flushed in the last step, 3 count as dry. With no step results, no
    /// section is flushed and every non-circulating section counts as dry.
    /// </summary>
    internal static ISimulationResult CreateSimulationResult(INetwork network, IEnumerable<FlushingStepResult> result,
        IReadOnlyDictionary<PartId, TemperatureCurvePoint[]> sectionTemperatureCurves)
    {
        Volumen circulationVolumen = network.Sections.Where(s => s.IsCirculating).Sum(s => s.GetVolume());

        INetworkSection[] sections = network.Sections;
        INetworkSection[] circulationSections = network.Sections.Where(s => s.IsCirculating).ToArray();

        FlushingStepResult[] stepResults = result.ToArray();
        FlushingStepResult? lastFlushingStepResult = stepResults.LastOrDefault();
        SectionResult[] flushedSectionResults = lastFlushingStepResult?.SectionResults
            .Where(s => s is { FullyFlushed: true, IsCirculating: false }).ToArray() ?? Array.Empty<SectionResult>();
		
        // Matching uses the id string values, so section results and network sections are paired
        // by id text rather than by object.
        HashSet<string> flushedSectionIds = new HashSet<string>(flushedSectionResults.Select(s => s.Id.Value) ?? Array.Empty<string>());
        INetworkSection[] partlyFlushedSections = network.Sections.Where(s => flushedSectionIds.Contains(s.Id.Value)).ToArray();

        // Except removes sections using INetworkSection's own equality.
        INetworkSection[] dryHeatingPipeSections = sections.Except(circulationSections).Except(partlyFlushedSections).ToArray();
        Volumen partlyFlushedVolumen = partlyFlushedSections.Sum(s => s.GetVolume());
        Volumen wholeNetworkVolumen = network.Sections.Sum(s => s.GetVolume());
        // The step durations are added as ticks; an empty step list gives a zero TimeSpan.
        TimeSpan totalDuration = new TimeSpan(stepResults.Sum(v => v.Duration.Ticks));
        Volumen dryHeatingPipeVolumen = dryHeatingPipeSections.Sum(s => s.GetVolume());
        Volumen flushedVolumen = stepResults.Sum(r => r.Volume);
        return new SimulationResult(stepResults.ToArray(), wholeNetworkVolumen, totalDuration, partlyFlushedVolumen,
            dryHeatingPipeVolumen, flushedVolumen, circulationVolumen, sectionTemperatureCurves);
    }

    /// <summary>
    /// Handlers run synchronously on the calling thread. If there are no subscribers, nothing
    /// happens.
    /// </summary>
    protected void OnProgressChanged(string message)
    {
        ProgressChanged?.Invoke(this, message);
    }

    /// <summary>
    /// Maps the number of not fully flushed sections to a single message. Zero gives an info
    /// message with the step's total duration formatted as hh:mm:ss, one gives a single-section
    /// warning, and two or more give a warning that includes the count. As an iterator, it does
    /// nothing until it is enumerated.
    /// </summary>
    private IEnumerable<Message> GetInvalidAllSectionsFlushedSectionResults(IEnumerable<ISectionResult> invalidAllSectionsFlushedSectionResults, IFlushingStepResult simulationStepResult)
    {
        TimeSpan totalDuration = simulationStepResult.TotalDuration;
        int count = invalidAllSectionsFlushedSectionResults.Count();

        switch (count)
        {
            case 0:
                string durationAlsString = string.Format("{0:hh\\:mm\\:ss}", totalDuration);
                yield return new Message(MessageCode.Unknown, MessageLevel.Info,
                    string.Format(Resources.Message_100_Prozent_in_hh_mm_ss_ausgetauscht, durationAlsString));
                break;
            case 1:
                yield return new Message(MessageCode.Unknown,
                    MessageLevel.Warning, Resources.Message_Teilstrecke_nicht_vollständig_ausgetauscht);
                break;
            default:
                yield return new Message(MessageCode.Unknown,
                    MessageLevel.Warning, string.Format(Resources.Message_x_Teilstrecken_nicht_vollständig_ausgetauscht, count.ToString()));
                break;
        }
    }

    /// <summary>
    /// Returns one message based on how many sections failed the turbulence check. Zero gives an
    /// info message. One gives a warning naming the sequence number and that section's id. Two or
    /// more give a warning listing the ids separated by commas, such as "A, B".
    /// </summary>
    private IEnumerable<Message> GetInvalidTurbulenceMessagesToSimulationStepResult(IEnumerable<ISectionResult> invalidTurbulenceSectionResults, IFlushingStepResult simulationStepResult)
    {
        int sequenceId = simulationStepResult.Number;
        // A SectionResult array is reused as is; any other sequence is enumerated once into an
        // array.
        ISectionResult[] turbulenceSectionResultsArray = invalidTurbulenceSectionResults as SectionResult[] ?? invalidTurbulenceSectionResults.ToArray();
        int length = turbulenceSectionResultsArray.Length;
        switch (length)
        {
            case 0:
                yield return  new Message(MessageCode.Unknown, MessageLevel.Info,
                    Resources.Message_Alle_Teilstrecken_turbulent);
                break;
            case 1:
                yield return new Message(MessageCode.Unknown, MessageLevel.Warning,
                    string.Format(Resources.Message_Sequenz_x_abgebrochen_da_Teilstrecke_x_nicht_turbulent_durchströmt, sequenceId, turbulenceSectionResultsArray[0].Id));
                break;
            default:
                yield return new Message(MessageCode.Unknown, MessageLevel.Warning,
                    string.Format(Resources.Message_Sequenz_x_abgebrochen_da_Teilstrecken_xyz_nicht_turbulent_durchströmt, sequenceId, string.Join(", ", turbulenceSectionResultsArray.Select(s => s.Id))));
                break;
        }
    }

    /// <summary>
    /// For each calculation section, the earlier step results are searched in reverse enumeration
    /// order, and the first result found for that section's id supplies its temperature. Sections
    /// absent from every earlier step keep the default set in Simulate. If one step result holds
    /// two entries with the same id, SingleOrDefault throws.
    /// </summary>
    private static void AssignMediumTemperatureFromLastSteps(FlushingStepResult[] lastFlushingStepResults, SectionCalculationModell[] calculationSections)
    {
        foreach (SectionCalculationModell sectionCalculationModell in calculationSections)
        {
            SectionResult? sectionResult = null;
            foreach(FlushingStepResult flushingStepResult in lastFlushingStepResults.Reverse())
            {
                sectionResult = flushingStepResult.SectionResults.SingleOrDefault(r => r.Id == sectionCalculationModell.Id);
                if (sectionResult != null)
                {
                    break;
                }
            }

            // The temperature is overwritten only when a result was found and its value differs.
            if (sectionResult != null && sectionCalculationModell.CalculationTemperature != sectionResult.MediumTemperature)
            {
                sectionCalculationModell.CalculationTemperature = sectionResult.MediumTemperature;
            }
            
        }
    }
}

/// <summary>
/// Shared volume flow limits, 18 l/h and 10 l/h, built as new values on each property access.
/// </summary>
internal static class SimulationConstants
{
    public static Volumenstrom MinimumSectionVolumeFlow => Volumenstrom.FromLtrProH(18);
    public static Volumenstrom MaximumVolumeFlowDifference => Volumenstrom.FromLtrProH(10);
}
