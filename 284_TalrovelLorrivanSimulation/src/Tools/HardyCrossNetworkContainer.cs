/*
 * Builds a Hardy Cross solver network from the simulation network for one flushing step and keeps
 * each section's calculation model linked to its solver pipe. The constructor creates one model
 * per section, then one node per network node and one pipe per section whose valve is open, and
 * indexes the models by pipe id and by node id. The solver calls back into a head-loss function
 * that reads each model's current pressures and temperature. After a solve, ExcludeRskPipes and
 * ExcludePressureReducerPipes collect pipes to block; when either set changes, the next
 * CreateLoops call resets pipe directions, blocks those pipes and rebuilds the loops.
 */
using Talrovel.Common.HardyCross.Model;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using FlushingTable = Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;

using Druck = Talrovel.Common.Domaintypes.Thermodynamik.Druck;
using DruckVerlust = Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust;
using HardyCrossNetwork = Talrovel.Common.HardyCross.Model.Network;
using NetworkContract = Talrovel.Lorrivan.Simulation.Contract.Network;
using Pipe = Talrovel.Common.HardyCross.Model.Pipe;
using SimulationNetwork = Talrovel.Lorrivan.Simulation.Network;
using Volumenstrom = Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom;

namespace Talrovel.Lorrivan.Simulation.Tools
{
	internal class HardyCrossNetworkContainer
	{
		/// <summary>
		/// Keyed by pipe id, so it only holds sections that got a pipe; sections behind closed
		/// valves are absent.
		/// </summary>
		private readonly Dictionary<string, SectionCalculationModell> _calculationModells = new Dictionary<string, SectionCalculationModell>();
		/// <summary>
		/// Keyed by node id, and each section appears under both its start and end node; unlike the
		/// pipe map, these arrays also include sections with closed valves, so readers must skip
		/// those.
		/// </summary>
		private readonly Dictionary<string, SectionCalculationModell[]> _connections = new Dictionary<string, SectionCalculationModell[]>();
		/// <summary>
		/// Pipes whose pressure reducer is set below the pressure at its outlet; rebuilt by
		/// ExcludePressureReducerPipes.
		/// </summary>
		private readonly List<Pipe> _excludesPressureReducerPipes = [];
		/// <summary>
		/// Pipes whose solved flow runs against their only allowed direction; rebuilt by
		/// ExcludeRskPipes.
		/// </summary>
		private readonly List<Pipe> _excludesRskPipes = [];
		/// <summary>
		/// Cleared whenever either exclusion set changes, which makes the next CreateLoops call
		/// rebuild the loops.
		/// </summary>
		private bool _loopsCreated = false;

		public HardyCrossNetworkContainer(NetworkContract.INetwork network, FlushingTable.FlushingStep flushingStep)
		{
			FlushingStep = flushingStep;
			// The models must exist before GetHardyCrossNetwork runs, because it reads
			// CalculationSections to create the pipes. Ambient temperature Tu is used when the
			// step asks for it, otherwise the medium's initial temperature.
			CalculationSections = [.. network.Sections.OfType<SimulationNetwork.NetworkSection>().Select(s => new SectionCalculationModell(s, null)
			{
				CalculationTemperature = flushingStep.Parameter.CalculateOnlyWithAmbientTemperature
				? s.Tu
				: s.InitialMediumTemperature
			})];
			Network = GetHardyCrossNetwork(network, flushingStep);

			foreach (Pipe pipe in Network.Pipes)
			{
				// Single throws unless exactly one section has this id, so section ids must be
				// unique.
				_calculationModells.Add(pipe.Id, CalculationSections.Single(s => s.Id.Value == pipe.Id));
			}

			foreach (Node networkNode in Network.Nodes)
			{
				SectionCalculationModell[] sections = [.. CalculationSections.Where(s => s.StartNode == networkNode.Id || s.EndNode == networkNode.Id)];
				_connections.Add(networkNode.Id, sections);
			}
		}

		public IReadOnlyDictionary<string, SectionCalculationModell> CalculationModells { get => _calculationModells; }
		public SectionCalculationModell[] CalculationSections { get; }
		public IReadOnlyDictionary<string, SectionCalculationModell[]> Connections { get => _connections; }
		public FlushingTable.FlushingStep FlushingStep { get; }
		public HardyCrossNetwork Network { get; }
		public bool OpenClosedSections { get; set; }

		public bool CreateLoops()
		{
			// Loops are current, so this only reports whether any pipe is excluded.
			if (_loopsCreated)
				return _excludesRskPipes.Concat(_excludesPressureReducerPipes).Any();

			foreach (Pipe pipe in Network.Pipes)
			{
				// Directions are restored from each section first, so a pipe blocked in an earlier
				// round but no longer excluded can carry flow again.
				SetPipeProperties(_calculationModells[pipe.Id], pipe);
			}

			IEnumerable<Pipe> excludePipes = _excludesRskPipes.Concat(_excludesPressureReducerPipes);

			foreach (Pipe pipe in excludePipes)
			{
				pipe.FluidDirection = FluidDirection.Blocked;
			}

			// The loop search leaves out the excluded pipes.
			Network.Loops = Network.GetLoops(excludePipes);
			_loopsCreated = true;
			return excludePipes.Any();
		}

		public bool ExcludePressureReducerPipes()
		{
			List<Pipe> pipes = [];

			foreach (Pipe networkPipe in Network.Pipes)
			{
				SectionCalculationModell sectionCalculationModell = _calculationModells[networkPipe.Id];
				// A forward reducer set below the section's current outlet pressure marks the
				// pipe, e.g. a reducer at 3 bar with 4 bar at the outlet; the backward check
				// compares against the inlet pressure instead.
				NetworkContract.IPressureReducer? pr2 = sectionCalculationModell.NetworkSection.GetPressureReducerDea(NetworkContract.FlowDirection.Forward);

				if (pr2 is not null && pr2.OutputPressure < sectionCalculationModell.OutputPressure)
				{
					pipes.Add(sectionCalculationModell.HardyCrossPipe);
				}

				pr2 = sectionCalculationModell.NetworkSection.GetPressureReducerDea(NetworkContract.FlowDirection.Backward);

				if (pr2 is not null && pr2.OutputPressure < sectionCalculationModell.InputPressure)
				{
					pipes.Add(sectionCalculationModell.HardyCrossPipe);
				}
			}


			// Compared as sets, so order and repeats are not a change; only a real change
			// invalidates the loops.
			bool equals = new HashSet<Pipe>(pipes).SetEquals(_excludesPressureReducerPipes);

			if (!equals)
			{
				_excludesPressureReducerPipes.Clear();
				_excludesPressureReducerPipes.AddRange(pipes);
				_loopsCreated = false;
			}

			return _excludesPressureReducerPipes.Any();
		}

		public bool ExcludeRskPipes()
		{
			List<Pipe> pipes = [];
			// Picks pipes whose solved flow sign contradicts a one-way direction, e.g. a
			// ForwardOnly pipe carrying -2 l/h.
			pipes.AddRange(Network.Pipes.Where(p => (p.FluidDirection == FluidDirection.ForwardOnly && p.Volumenstrom < Volumenstrom.Zero)
			|| (p.FluidDirection == FluidDirection.BackwardOnly && p.Volumenstrom > Volumenstrom.Zero)).ToArray());


			bool equals = new HashSet<Pipe>(pipes).SetEquals(_excludesRskPipes);

			if (!equals)
			{
				_excludesRskPipes.Clear();
				_excludesRskPipes.AddRange(pipes);
				_loopsCreated = false;
			}


			return _excludesRskPipes.Any();
		}

		private static void SetPipeProperties(SectionCalculationModell sectionCalculationModell, Pipe pipe)
		{
			// Probes the section with zero pressure at both ends. A section that passes neither
			// direction falls into the first branch and becomes ForwardOnly.
			if (!sectionCalculationModell.NetworkSection.CanFlowThrough(NetworkContract.FlowDirection.Backward, Druck.Zero, Druck.Zero))
				pipe.FluidDirection = FluidDirection.ForwardOnly;
			else if (!sectionCalculationModell.NetworkSection.CanFlowThrough(NetworkContract.FlowDirection.Forward, Druck.Zero, Druck.Zero))
				pipe.FluidDirection = FluidDirection.BackwardOnly;
			else pipe.FluidDirection = FluidDirection.TwoWay;
		}

		private HardyCrossNetwork GetHardyCrossNetwork(NetworkContract.INetwork network, FlushingTable.FlushingStep? flushingStep = null)
		{
			HardyCrossNetwork? hcNetwork = null;
			SimulationNetwork.NetworkSection[] sections = [.. CalculationSections.Select(s => s.NetworkSection)];

			NetworkContract.INetworkSection[] networkSections = [.. sections];
			Dictionary<NetworkContract.PartId, HashSet<NetworkContract.INetworkSection>> networkSectionsByPartId = TeeHelper.CreateSectionsByPartId(networkSections);
			Dictionary<string, SectionCalculationModell> sectionsMap = CalculationSections.ToDictionary(s => s.Id.Value, s => s);
			// The callback gets pipe flows from the solver and returns a signed loss per pipe. It
			// reads hcNetwork, which has been assigned by the time the solver calls it.
			hcNetwork = new HardyCrossNetwork(
				calculateHeadLossFunc: dictionary =>
				{
					// A new helper is made on each call, from the network's pipes as they are at
					// that moment.
					TeeHelper teeHelper = new(networkSectionsByPartId, hcNetwork.Pipes);
					Dictionary<Pipe, DruckVerlust> result = [];

					foreach (KeyValuePair<Pipe, Volumenstrom> pair in dictionary)
					{
						SectionCalculationModell networkSectionCalc = sectionsMap[pair.Key.Id];
						NetworkContract.TeeFlowSituation teeSituationStart = teeHelper.GetTeeSituation(networkSectionCalc.NetworkSection, networkSectionCalc.NetworkSection.StartingPart);
						NetworkContract.TeeFlowSituation teeSituationEnd = teeHelper.GetTeeSituation(networkSectionCalc.NetworkSection, networkSectionCalc.NetworkSection.EndingPart);

						// Zero or positive flow counts as forward.
						if (pair.Value >= Volumenstrom.Zero)
						{
							DruckVerlust druckverlust = networkSectionCalc.NetworkSection.GetPressureLoss(
							NetworkContract.FlowDirection.Forward, pair.Value, teeSituationStart, teeSituationEnd, networkSectionCalc.InputPressure, networkSectionCalc.OutputPressure, networkSectionCalc.CalculationTemperature);
							// A locked section yields Lock's constant loss; with
							// OpenClosedSections set, the loss for the opposite direction at the
							// same flow is used instead.
							if (druckverlust == SimulationNetwork.PressureLoss.Lock.ConstantPressureLoss && OpenClosedSections)
								druckverlust = networkSectionCalc.NetworkSection.GetPressureLoss(NetworkContract.FlowDirection.Backward, pair.Value, teeSituationStart, teeSituationEnd, networkSectionCalc.InputPressure, networkSectionCalc.OutputPressure, networkSectionCalc.CalculationTemperature);
							result.Add(pair.Key, druckverlust);
						}
						else
						{
							// Negative flow: the backward loss is computed for the magnitude and
							// returned negated, e.g. -0.5 m³/h gives the loss at 0.5 m³/h with its
							// sign flipped, so the loss carries the flow's sign.
							DruckVerlust druckverlust = networkSectionCalc.NetworkSection.GetPressureLoss(
							NetworkContract.FlowDirection.Backward, pair.Value * -1, teeSituationStart, teeSituationEnd, networkSectionCalc.InputPressure, networkSectionCalc.OutputPressure, networkSectionCalc.CalculationTemperature);
							if (druckverlust == SimulationNetwork.PressureLoss.Lock.ConstantPressureLoss && OpenClosedSections)
								druckverlust = networkSectionCalc.NetworkSection.GetPressureLoss(NetworkContract.FlowDirection.Forward, pair.Value * -1, teeSituationStart, teeSituationEnd, networkSectionCalc.InputPressure, networkSectionCalc.OutputPressure, networkSectionCalc.CalculationTemperature);
							result.Add(pair.Key, druckverlust * -1);
						}
					}
					return result;
				}
				);


			Node startNode = hcNetwork.CreateNode(network.Startpoint.Id.Value);
			// The start node is the only node created with an inflow, 10 m³/h; all others get
			// zero.
			startNode.ExternalVolumeFlow = Volumenstrom.FromM3ProH(10);

			NetworkContract.PartId[] t = network.GetNodes();

			foreach (NetworkContract.PartId node in t)
				if (node.Value != startNode.Id)
				{
					Node n = hcNetwork.CreateNode(node.Value);
					n.ExternalVolumeFlow = Volumenstrom.Zero;
				}


			foreach (SectionCalculationModell section in CalculationSections)
			{
				// Sections with a closed valve get no pipe and keep a null HardyCrossPipe.
				if (section.IsValveClosed(flushingStep))
				{
					continue;
				}

				Pipe pipe = hcNetwork.CreatePipe(hcNetwork.Nodes.Single(n => n.Id == section.NetworkSection.StartingPart.Value),
												 hcNetwork.Nodes.Single(n => n.Id == section.NetworkSection.EndingPart.Value),
												 section.Id.Value);
				section.HardyCrossPipe = pipe;
				SetPipeProperties(section, pipe);
			}

			// The first loop set has no exclusions, and marking the loops as created makes
			// CreateLoops skip the rebuild until an exclusion set changes.
			hcNetwork.Loops = hcNetwork.GetLoops(null);
			_loopsCreated = true;
			return hcNetwork;
		}
	}
}
