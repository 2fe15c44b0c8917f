/*
 * Warns when the mean flow velocity in selected sections falls outside a DN-dependent band, for
 * every non-stagnant flushing step, and then appends the base turbulence and success messages. The
 * checked sections come from the LwüInfo list. For each C-valve flow path whose endpoint is marked
 * IsLwüSpülend and which has shared sections, the last shared section id is taken. Velocities are
 * derived from each section result's flow and the pipe's inner diameter. Each warning is attached
 * to its flushing step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;

namespace Talrovel.Lorrivan.Simulation.Strategies.Messages
{
	internal class SpültechnikMessageGenerator : StrategyMessageGenerator
	{
		private readonly List<LwüInfo> _lwüInfos;

		private readonly NetworkRoot _network;

		public SpültechnikMessageGenerator(string strategyName, NetworkRoot network, List<LwüInfo> lwüInfos)
			: base(strategyName)
		{
			_network = network;
			_lwüInfos = lwüInfos;
		}

		public override MessageResult GetMessageResult(ISimulationResult simulationResult, bool flushCirculationPipes)
		{
			MessageResult messageResult = new MessageResult();
			AddSpültechnikMessages(simulationResult, messageResult);
			CreateOrAddAllSectionsFlushedMessages(simulationResult, flushCirculationPipes, messageResult);
			return messageResult;
		}

		private void AddSpültechnikMessages(ISimulationResult simulationResult, MessageResult messageResult)
		{
			// ToDictionary throws if two sections share an id.
			Dictionary<PartId, NetworkSection> sectionLookup = _network.Sections.ToDictionary((NetworkSection s) => s.Id);
			// A set, so a section reached by several flow paths is checked only once per step.
			HashSet<PartId> relevantSectionIds = new HashSet<PartId>();
			foreach (LwüInfo lwüInfo in _lwüInfos)
			{
				foreach (FließwegInfoAndSharedSections cVentilFließwegeWithSharedLwüSection in lwüInfo.CVentilFließwegeWithSharedLwüSections)
				{
					FließwegInfo fließwegInfo = cVentilFließwegeWithSharedLwüSection.FließwegInfo;
					if (!fließwegInfo.EndPointInfo.IsLwüSpülend)
					{
						continue;
					}
					// Flow paths with null or empty shared sections contribute nothing.
					if (fließwegInfo.SharedSections == null || !fließwegInfo.SharedSections.Any())
					{
						continue;
					}
					string sectionId = fließwegInfo.SharedSections.Last();
					PartId key = new PartId(sectionId);
					relevantSectionIds.Add(key);
				}
			}
			foreach (IFlushingStepResult flushingResult in simulationResult.FlushingResults)
			{
				// Stagnant steps carry no flow to judge and are skipped entirely.
				if (flushingResult.IsStagnant)
				{
					continue;
				}
				foreach (ISectionResult sectionResult in flushingResult.SectionResults)
				{
					// Only strictly positive flow is evaluated; zero or negative flow produces no
					// warning.
					if (!(sectionResult.Volumenstrom <= global::Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero))
					{
						if (!relevantSectionIds.Contains(sectionResult.Id))
						{
							continue;
						}
						// Result ids with no matching network section are skipped silently.
						if (sectionLookup.TryGetValue(sectionResult.Id, out var section))
						{
							int dn = section.NetworkPipe.Dn;
							double volumenstromInM3ProSec = sectionResult.Volumenstrom.InM3ProSec;
							// The area here is π·Di² without the quarter; the factor 4 below
							// restores the circular cross-section, giving v = 4Q/(π·Di²). Example:
							// Di = 0.02 m and Q = 0.0001 m³/s give 0.0004 / 0.0012566 ≈ 0.318 m/s.
							double area = Math.PI * Math.Pow(section.NetworkPipe.Di.InMeter, 2.0);
							global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit fließgeschwindigkeit = global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.FromMeterProSec(4.0 * volumenstromInM3ProSec / area);
							global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit maxFließgeschwindigkeit = global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.FromMeterProSec(2.0);
							global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit minFließgeschwindigkeitBisDn50 = global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.FromMeterProSec(0.2);
							global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit minFließgeschwindigkeitAbDn50 = global::Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.FromMeterProSec(0.1);
							string maxFluessgeschwindigkeitDisplayString = StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(maxFließgeschwindigkeit);
							string minFluessgeschwindigkeitBisDn50DisplayString = StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(minFließgeschwindigkeitBisDn50);
							string minFluessgeschwindigkeitAbDn50DisplayString = StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(minFließgeschwindigkeitAbDn50);
							Message? validationMessage = null;
							PartId currentSectionId = sectionResult.Id;
							// The checks are exclusive, with the maximum tested first, so a
							// section gets at most one warning per step. DN exactly 50 uses the
							// 0.2 m/s minimum, and all comparisons are strict, so a velocity equal
							// to a limit passes. In the 0.318 m/s example at DN 20, no warning is
							// raised.
							if (fließgeschwindigkeit > maxFließgeschwindigkeit)
							{
								// Format arguments are the limit's display text, the DN, the
								// section id and the computed velocity; the two minimum branches
								// use the same order. The quickfix carries the section id and the
								// step number.
								string message = string.Format(Resources.SpültechnikMessageGenerator_MaxFließgeschw, maxFluessgeschwindigkeitDisplayString, dn, currentSectionId, fließgeschwindigkeit);
								validationMessage = new Message(MessageCode.Unknown, MessageLevel.Warning, message, MessageQuickfixType.ShowSectionIds, flushingResult.Number, null, new List<string> { currentSectionId.Value }, new List<string> { flushingResult.Number.ToString() });
							}
							else if (dn <= 50 && fließgeschwindigkeit < minFließgeschwindigkeitBisDn50)
							{
								string message2 = string.Format(Resources.SpültechnikMessageGenerator_MinFließgeschwBisDn50, minFluessgeschwindigkeitBisDn50DisplayString, dn, currentSectionId, fließgeschwindigkeit);
								validationMessage = new Message(MessageCode.Unknown, MessageLevel.Warning, message2, MessageQuickfixType.ShowSectionIds, flushingResult.Number, null, new List<string> { currentSectionId.Value }, new List<string> { flushingResult.Number.ToString() });
							}
							else if (dn > 50 && fließgeschwindigkeit < minFließgeschwindigkeitAbDn50)
							{
								string message3 = string.Format(Resources.SpültechnikMessageGenerator_MinFließgeschwAbDn50, minFluessgeschwindigkeitAbDn50DisplayString, dn, currentSectionId, fließgeschwindigkeit);
								validationMessage = new Message(MessageCode.Unknown, MessageLevel.Warning, message3, MessageQuickfixType.ShowSectionIds, flushingResult.Number, null, new List<string> { currentSectionId.Value }, new List<string> { flushingResult.Number.ToString() });
							}
							if (validationMessage != null)
							{
								messageResult.AddFlushingStepMessage(validationMessage, flushingResult);
							}
						}
					}
				}
			}
		}
	}
}
