/*
 * Pairs one network section with its solver pipe and holds the pressures and temperature that the
 * section's loss and flow checks are evaluated with.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using FlushingTable = Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;

using NetworkContract = Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Tools
{
	class SectionCalculationModell
	{

		public SectionCalculationModell(NetworkSection networkSection, Pipe? hardyCrossPipe)
		{
			NetworkSection = networkSection;
			HardyCrossPipe = hardyCrossPipe;
		}

		public Temperatur CalculationTemperature { get; set; }
		public string EndNode => NetworkSection.EndingPart.Value;
		/// <summary>
		/// Null for sections whose valve was closed when the solver network was built.
		/// </summary>
		public Pipe? HardyCrossPipe { get; internal set; }
		public NetworkContract.PartId Id => NetworkSection.Id;
		public Druck InputPressure { get; set; }
		public NetworkSection NetworkSection { get; }
		public Druck OutputPressure { get; set; }
		public string StartNode => NetworkSection.StartingPart.Value;
		/// <summary>
		/// Zero when there is no pipe.
		/// </summary>
		public Volumenstrom Volumenstrom => HardyCrossPipe?.Volumenstrom ?? Volumenstrom.Zero;

		public DruckVerlust GetPressureLoss(NetworkContract.FlowDirection flowDirection,
											Volumenstrom volumenstrom,
											NetworkContract.TeeFlowSituation inputTeeFlowSituation,
											NetworkContract.TeeFlowSituation outputTeeFlowSituation)
		{
			// Uses the stored inlet and outlet pressures and temperature, so callers must set them
			// first.
			return NetworkSection.GetPressureLoss(flowDirection, volumenstrom, inputTeeFlowSituation, outputTeeFlowSituation, InputPressure, OutputPressure, CalculationTemperature);
		}

		internal bool CanFlowThrough(NetworkContract.FlowDirection flowDirection)
		{
			return NetworkSection.CanFlowThrough(flowDirection, InputPressure, OutputPressure);
		}

		internal bool IsValveClosed(FlushingTable.FlushingStep flushingStep)
		{
			// A null step means nothing is closed. Otherwise the valve is closed when an A valve
			// isn't listed in the step's open A-valve sections, when a stop valve sits in a PWH_C
			// or PWC_C section and the step closes circulation valves, or when a consumer valve's
			// endpoint isn't among the step's endpoints.
			return flushingStep is not null &&
				((NetworkSection.ShutOffValve.Type == NetworkContract.ShutOffValveType.A_Valve
				&& !flushingStep.OpenAValveSections.Contains(Id))
				|| (NetworkSection.ShutOffValve.Type == NetworkContract.ShutOffValveType.StopValve
				&& ((NetworkSection.Medium == NetworkContract.Medium.PWH_C || NetworkSection.Medium == NetworkContract.Medium.PWC_C)
				&& flushingStep.Parameter.CloseValvesInCirculationSections))
				|| (NetworkSection.ShutOffValve.Type == NetworkContract.ShutOffValveType.Consumer
				&& !flushingStep.EndPoints.Select(e => e.Id).Contains(NetworkSection.ShutOffValve.CorrespondingEndpoint)));
		}
	}
}
