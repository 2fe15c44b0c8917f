using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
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
		public Pipe? HardyCrossPipe { get; internal set; }
		public NetworkContract.PartId Id => NetworkSection.Id;
		public Druck InputPressure { get; set; }
		public NetworkSection NetworkSection { get; }
		public Druck OutputPressure { get; set; }
		public string StartNode => NetworkSection.StartingPart.Value;
		public Volumenstrom Volumenstrom => HardyCrossPipe?.Volumenstrom ?? Volumenstrom.Zero;

		public DruckVerlust GetPressureLoss(NetworkContract.FlowDirection flowDirection,
											Volumenstrom volumenstrom,
											NetworkContract.TeeFlowSituation inputTeeFlowSituation,
											NetworkContract.TeeFlowSituation outputTeeFlowSituation)
		{
			return NetworkSection.GetPressureLoss(flowDirection, volumenstrom, inputTeeFlowSituation, outputTeeFlowSituation, InputPressure, OutputPressure, CalculationTemperature);
		}

		internal bool CanFlowThrough(NetworkContract.FlowDirection flowDirection)
		{
			return NetworkSection.CanFlowThrough(flowDirection, InputPressure, OutputPressure);
		}

		internal bool IsValveClosed(FlushingTable.FlushingStep flushingStep)
		{
			return flushingStep is not null &&
				((NetworkSection.ShutOffValve.Type == NetworkContract.ShutOffValveType.Closed
				&& !flushingStep.OpenAValveSections.Contains(Id))
				|| (NetworkSection.ShutOffValve.Type == NetworkContract.ShutOffValveType.CirculationClosed
				&& ((NetworkSection.Medium == NetworkContract.Medium.Heating || NetworkSection.Medium == NetworkContract.Medium.HeatingWithoutFrost)
				&& flushingStep.Parameter.CloseValvesInCirculationSections))
				|| (NetworkSection.ShutOffValve.Type == NetworkContract.ShutOffValveType.OpenWithClosingVolumeflowAccess
				&& !flushingStep.EndPoints.Select(e => e.Id).Contains(NetworkSection.ShutOffValve.CorrespondingEndpoint)));
		}
	}
}
