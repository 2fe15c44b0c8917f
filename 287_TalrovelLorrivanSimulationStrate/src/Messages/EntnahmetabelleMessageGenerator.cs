/*
 * Collects handles reported through AddInvalidHandle and turns each one into a global error
 * message. When GetMessageResult runs, these errors go into the MessageResult before the base
 * class adds its turbulence checks and success summary, so the base error check sees them.
 */
using System.Collections.Generic;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;

namespace Talrovel.Lorrivan.Simulation.Strategies.Messages
{
	public class EntnahmetabelleMessageGenerator : StrategyMessageGenerator
	{
		/// <summary>
		/// This list is never cleared. Every call to GetMessageResult reports all handles added so
		/// far, and a handle added twice yields two messages.
		/// </summary>
		private readonly List<string> _invalidHandles;

		public EntnahmetabelleMessageGenerator(string strategyName, bool flushCirculationPipes = false)
			: base(strategyName, flushCirculationPipes)
		{
			_invalidHandles = new List<string>();
		}

		public void AddInvalidHandle(string handle)
		{
			_invalidHandles.Add(handle);
		}

		public override MessageResult GetMessageResult(ISimulationResult simulationResult, bool flushCirculationPipes)
		{
			MessageResult messageResult = new MessageResult();
			AddInvalidHandleMessages(messageResult);
			CreateOrAddAllSectionsFlushedMessages(simulationResult, flushCirculationPipes, messageResult);
			return messageResult;
		}

		private void AddInvalidHandleMessages(MessageResult messageResult)
		{
			// One global error per recorded handle, in insertion order; an empty list adds
			// nothing.
			foreach (string hanlde in _invalidHandles)
			{
				string messageText = string.Format(Resources.EntnahmetabelleMessageGenerator_InvalidHandle, hanlde);
				Message message = new Message(MessageCode.Unknown, MessageLevel.Error, messageText, MessageQuickfixType.None);
				messageResult.AddGlobalMessage(message);
			}
		}
	}
}
