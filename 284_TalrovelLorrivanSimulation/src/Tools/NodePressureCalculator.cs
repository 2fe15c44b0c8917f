/*
 * Propagates pressures from a start node through the container's sections, depth first, to fill
 * each section's inlet and outlet pressure. All section pressures are zeroed and the start node
 * gets the given pressure. Follow then walks every open section attached to a node, subtracting
 * its pressure loss to get the pressure at the far node. A node already reached is walked again
 * only when a clearly higher pressure arrives there, so the result holds the highest pressure
 * found for each node.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using FlushingTable = Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;

using NetworkContract = Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Tools
{
	static class NodePressureCalculator
	{
		public static void CalculateNodePressure(HardyCrossNetworkContainer container, string startNodeId, Druck pressure, FlushingTable.FlushingStep flushingStep, bool useVolumeFlows)
		{
			// Only sections that have a pipe are in this map, so each HardyCrossPipe here is set.
			SectionCalculationModell[] sections = [.. container.CalculationModells.Values];

			foreach (SectionCalculationModell section in sections)
			{
				section.InputPressure = Druck.Zero;
				section.OutputPressure = Druck.Zero;
			}

			Dictionary<string, Druck> result = new()
			{
				{ startNodeId, pressure }
			};
			TeeHelper teeHelper = new(sections.Select(s => s.NetworkSection).ToArray(), sections.Select(s => s.HardyCrossPipe).ToArray());
			Follow(container, startNodeId, null, result, flushingStep, useVolumeFlows, teeHelper);
		}

		private static void Follow(HardyCrossNetworkContainer container,
								   string node,
								   string? lastNode,
								   Dictionary<string, Druck> result,
								   FlushingTable.FlushingStep flushingStep,
								   bool useVolumeFlows,
								   TeeHelper teeHelper,
								   string[]? visited = null)
		{
			// The id marks entering node from lastNode. The visited array is copied for each path,
			// so reaching the same pair twice on one recursion path throws instead of recursing
			// forever.
			string id = node + "=>" + lastNode;

			if (visited is null)
				visited = [];

			if (visited.Contains(id))
				throw new Exception($"Die Verbindung '{id}' wurde bereits besucht.");

			SectionCalculationModell[] processModells = container.Connections[node];
			Druck currentPressure = result[node];

			foreach (SectionCalculationModell sectionCalculationModell in processModells)
			{
				// Connections also list closed sections, which have no pipe; skipping them has to
				// happen before any use of HardyCrossPipe.
				if (sectionCalculationModell.IsValveClosed(flushingStep))
				{
					continue;
				}

				Druck currentSectionPressure = Druck.Zero;
				string id2;
				Action<Druck> setNextPressure;
				NetworkContract.TeeFlowSituation startTeeSituation = teeHelper.GetTeeSituation(sectionCalculationModell.NetworkSection, sectionCalculationModell.NetworkSection.StartingPart);
				NetworkContract.TeeFlowSituation endTeeSituation = teeHelper.GetTeeSituation(sectionCalculationModell.NetworkSection, sectionCalculationModell.NetworkSection.EndingPart);

				if (sectionCalculationModell.StartNode == node)
				{
					double multiplicator = 1;

					if (sectionCalculationModell.HardyCrossPipe.Volumenstrom < Common.Domaintypes.Hydraulik.Volumenstrom.Zero)
						multiplicator = -1;

					setNextPressure = p => sectionCalculationModell.OutputPressure = p;
					// The inlet pressure is set before CanFlowThrough, which reads it.
					sectionCalculationModell.InputPressure = currentPressure;

					if (!sectionCalculationModell.CanFlowThrough(NetworkContract.FlowDirection.Forward))
					{
						continue;
					}

					Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom = Common.Domaintypes.Hydraulik.Volumenstrom
						   .FromLtrProH(Math.Abs(sectionCalculationModell.Volumenstrom.InLtrProH));


					DruckVerlust druckverlust = DruckVerlust.Zero;

					// With useVolumeFlows false the loss is taken at zero flow; otherwise it is
					// taken at the magnitude of the solved flow.
					if (useVolumeFlows)
						druckverlust = sectionCalculationModell.GetPressureLoss(NetworkContract.FlowDirection.Forward, volumenstrom, startTeeSituation, endTeeSituation) * multiplicator;
					else
						druckverlust = sectionCalculationModell.GetPressureLoss(NetworkContract.FlowDirection.Forward, Common.Domaintypes.Hydraulik.Volumenstrom.Zero, startTeeSituation, endTeeSituation) * multiplicator;


					// For negative flow this flip and the -1 multiplicator cancel, e.g. a 20 hPa
					// loss becomes -20 then 20, so the end node gets the current pressure minus 20
					// hPa.
					if (sectionCalculationModell.HardyCrossPipe.Volumenstrom < Common.Domaintypes.Hydraulik.Volumenstrom.Zero)
						druckverlust *= -1;
					currentSectionPressure = currentPressure - druckverlust;
					id2 = sectionCalculationModell.EndNode;
				}
				else
				{
					double multiplicator = -1;

					if (sectionCalculationModell.HardyCrossPipe.Volumenstrom < Common.Domaintypes.Hydraulik.Volumenstrom.Zero)
						multiplicator = 1;

					setNextPressure = p => sectionCalculationModell.InputPressure = p;
					// The outlet already holds a higher pressure from another path, so this lower
					// one is not pushed backward.
					if (sectionCalculationModell.OutputPressure > currentPressure)
					{
						continue;
					}
					sectionCalculationModell.OutputPressure = currentPressure;

					if (!sectionCalculationModell.CanFlowThrough(NetworkContract.FlowDirection.Backward))
					{
						continue;
					}

					Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom = Common.Domaintypes.Hydraulik.Volumenstrom.FromLtrProH(Math.Abs(sectionCalculationModell.Volumenstrom.InLtrProH));

					DruckVerlust druckverlust = DruckVerlust.Zero;

					if (useVolumeFlows)
						druckverlust = sectionCalculationModell.GetPressureLoss(NetworkContract.FlowDirection.Backward, volumenstrom, startTeeSituation, endTeeSituation) * multiplicator;
					else
						druckverlust = sectionCalculationModell.GetPressureLoss(NetworkContract.FlowDirection.Backward, Common.Domaintypes.Hydraulik.Volumenstrom.Zero, startTeeSituation, endTeeSituation) * multiplicator;

					// For non-zero flow the multiplicator and this flip together give +1, so the
					// loss is again subtracted.
					if (sectionCalculationModell.HardyCrossPipe.Volumenstrom > Common.Domaintypes.Hydraulik.Volumenstrom.Zero)
						druckverlust *= -1;

					currentSectionPressure = currentPressure - druckverlust;
					id2 = sectionCalculationModell.StartNode;

				}
				string[] newVisited = [.. visited, id];

				if (!result.ContainsKey(id2))
				{
					setNextPressure(currentSectionPressure);
					result.Add(id2, currentSectionPressure);
					Follow(container, id2, node, result, flushingStep, useVolumeFlows, teeHelper, newVisited);
				}
				else
				{
					Druck pressure = result[id2];
					// A node is revisited only when the new pressure exceeds the stored one by
					// more than 0.01 hPa. For example, a stored 1000.000 hPa against a new
					// 1000.005 hPa stops the walk, which keeps loops from being walked again for
					// tiny gains.
					if (pressure < currentSectionPressure - Druck.FromHPa(0.01))
					{
						setNextPressure(currentSectionPressure);
						result[id2] = currentSectionPressure;
						Follow(container, id2, node, result, flushingStep, useVolumeFlows, teeHelper, newVisited);
					}
				}
			}
		}
	}
}
