/*
 * Base generator that turns a simulation result into user messages. For each non-stagnant step,
 * SimulationResultValidator finds sections with invalid turbulence, and one error per step lists
 * them. If the shared MessageResult then holds no errors, a single info message summarizes the
 * replaced share of the network, the total flushing time and the withdrawn water. Subclasses
 * override GetMessageResult to add their own messages to the same MessageResult before calling
 * CreateOrAddAllSectionsFlushedMessages, so its error check covers those messages too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Lorrivan.Simulation.Contract;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using Talrovel.Lorrivan.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;
using Talrovel.Lorrivan.Simulation.Tools;

namespace Talrovel.Lorrivan.Simulation.Strategies.Messages
{
	public class StrategyMessageGenerator
	{
		/// <summary>
		/// When non-empty, this text replaces the resource success template. It is still formatted
		/// with three values, so it may use the placeholders {0} to {2}.
		/// </summary>
		private readonly string? _alternativeSuccessText;

		private readonly bool _flushCirculationPipes;

		protected readonly string StrategyName;

		public StrategyMessageGenerator(string strategyName, bool flushCirculationPipes = false, string? alternativeSuccessText = null)
		{
			StrategyName = strategyName;
			_flushCirculationPipes = flushCirculationPipes;
			_alternativeSuccessText = alternativeSuccessText;
		}

		/// <summary>
		/// The result is created if null and returned in every case. The success message is skipped
		/// as soon as any error message is present, including errors a subclass added earlier.
		/// </summary>
		protected MessageResult CreateOrAddAllSectionsFlushedMessages(ISimulationResult simulationResult, bool flushCirculationPipes, MessageResult? messageResult = null)
		{
			if (messageResult == null)
			{
				messageResult = new MessageResult();
			}
			AddAllSectionsFlushedMessages(simulationResult, flushCirculationPipes, messageResult);
			if (messageResult.HasAnyErrorMessages())
			{
				return messageResult;
			}
			AddSuccessMessages(simulationResult, messageResult);
			return messageResult;
		}

		public virtual MessageResult GetMessageResult(ISimulationResult simulationResult, bool flushCirculationPipes)
		{
			return CreateOrAddAllSectionsFlushedMessages(simulationResult, flushCirculationPipes);
		}

		protected void AddAllSectionsFlushedMessages(ISimulationResult simulationResult, bool flushCirculationPipes, MessageResult messageResult)
		{
			SimulationResultValidator simResValidator = new SimulationResultValidator();
			foreach (IFlushingStepResult step in simulationResult.FlushingResults)
			{
				if (!step.IsStagnant)
				{
					IEnumerable<ISectionResult> invalidTurbulenceSectionResults = simResValidator.GetInvalidTurbulenceSectionResults(step.SectionResults, flushCirculationPipes);
					IEnumerable<Message> invalidTurbulenceMessages = GetInvalidTurbulenceMessagesToSimulationStepResult(invalidTurbulenceSectionResults, step);
					messageResult.AddFlushingStepMessages(invalidTurbulenceMessages, step);
				}
			}
		}

		private IEnumerable<Message> GetInvalidTurbulenceMessagesToSimulationStepResult(IEnumerable<ISectionResult> invalidTurbulenceSectionResults, IFlushingStepResult simulationStepResult)
		{
			// The validator's array is reused when possible; otherwise the sequence is
			// materialized so it is enumerated only once.
			ISectionResult[] invalidTurbulenceSecions = invalidTurbulenceSectionResults as SectionResult[] ?? invalidTurbulenceSectionResults.ToArray();
			int flushingStepNumber = simulationStepResult.Number;
			List<Message> messageResults = new List<Message>();
			HashSet<string?> alreadyAddedTurbulenceMessages = new HashSet<string>();
			string errorMessage;
			// Zero invalid sections yields an empty list. One section selects the singular text
			// and more select the plural one; both join the ids with ", ".
			switch (invalidTurbulenceSecions.Length)
			{
			case 0:
				return messageResults;
			case 1:
			{
				errorMessage = string.Format(Resources.StrategyMessageGenerator_Error_Turbulence_Single_TS, StrategyName, flushingStepNumber, string.Join(", ", invalidTurbulenceSecions.Select((ISectionResult s) => s.Id)));
				break;
			}
			default:
			{
				errorMessage = string.Format(Resources.StrategyMessageGenerator_Error_Turbulence_Multiple_TS, StrategyName, flushingStepNumber, string.Join(", ", invalidTurbulenceSecions.Select((ISectionResult s) => s.Id)));
				break;
			}
			}
			alreadyAddedTurbulenceMessages.Add(errorMessage);
			// The quickfix lists every offending section id, plus the step number.
			Message errorResult = new Message(MessageCode.Unknown, MessageLevel.Error, errorMessage, MessageQuickfixType.ShowSectionIds, flushingStepNumber, null, invalidTurbulenceSecions.Select((ISectionResult s) => s.Id.Value).ToList(), new List<string> { flushingStepNumber.ToString() });
			messageResults.Add(errorResult);
			return messageResults;
		}

		protected void AddSuccessMessages(ISimulationResult simulationResult, MessageResult messageResult)
		{
			string successMessageAdjective;
			if (!string.IsNullOrEmpty(_alternativeSuccessText))
			{
				successMessageAdjective = $"{StrategyName}: {_alternativeSuccessText}";
			}
			else
			{
				// The resource is formatted here with only the strategy name. Its placeholders for
				// the values filled later in this method must therefore be written with doubled
				// braces to survive this pass.
				successMessageAdjective = string.Format("{0}: " + Resources.StrategyMessageGenerator_CommonSuccessMessage, StrategyName);
			}
			global::Talrovel.Common.Domaintypes.Geometrie.Volumen totalWaterWithdrawn = simulationResult.WaterWithdrawn;
			TimeSpan totalFlushingTime = simulationResult.TotalFlushingTime;
			// Minutes are not wrapped into hours: 125 s gives "2:05" and 3725 s gives "62:05".
			string totalFlushingTimeInMinSec = $"{(int)totalFlushingTime.TotalMinutes}:{totalFlushingTime.Seconds:D2}";
			// Circulation content is excluded from the base. For example, 0.6 m³ replaced in a 1.0
			// m³ network with 0.2 m³ circulating gives a ratio of 0.75.
			global::Talrovel.Common.Domaintypes.Geometrie.Volumen totalPipeNetworkWithoutCirculationContent = simulationResult.NetworkVolume - simulationResult.CirculatingPipeNetworkContent;
			Verhältnis replacedPipeNetworkContent = Verhältnis.FromBasiseinheit(simulationResult.ReplacedPipeNetworkContent / totalPipeNetworkWithoutCirculationContent);
			// Argument order is the replaced ratio, the time as min:sec, then the withdrawn
			// volume.
			string successMessageText = string.Format(successMessageAdjective, replacedPipeNetworkContent.ToString(), totalFlushingTimeInMinSec, totalWaterWithdrawn);
			Message message = new Message(MessageCode.Unknown, MessageLevel.Info, successMessageText, MessageQuickfixType.None);
			messageResult.AddGlobalMessage(message);
		}
	}
}
