/*
 * Collects messages for each flushing step result and globally, and reports whether any of them is
 * an error.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

public class MessageResult
{
    /// <summary>
    /// Keyed by the step result object under its own equality. Each key's list is created with that
    /// key's first message.
    /// </summary>
    private readonly Dictionary<IFlushingStepResult, List<Message>> _messageItems = new();
    private readonly List<Message> _globalMessages = new();

    public void AddFlushingStepMessage(Message message, IFlushingStepResult flushingStepResult)
    {
        if (_messageItems.TryGetValue(flushingStepResult, out var messageItem))
        {
            messageItem.Add(message);
        }
        else
        {
            _messageItems.Add(flushingStepResult, new List<Message> { message });
        }
    }

    public void AddFlushingStepMessages(IEnumerable<Message> messages, IFlushingStepResult flushingStepResult)
    {
        foreach (var message in messages)
        {
            AddFlushingStepMessage(message, flushingStepResult);
        }
    }

    public void AddGlobalMessage(Message message)
    {
        _globalMessages.Add(message);
    }

    /// <summary>
    /// Returns the stored list itself, so items the caller adds appear here too. A step without
    /// messages gives null.
    /// </summary>
    public List<Message> TryGetMessages(IFlushingStepResult flushingStepResult)
    {
        return _messageItems.TryGetValue(flushingStepResult, out var messageItems) ? messageItems : null;
    }


    /// <summary>
    /// Returns the internal list, not a copy. Before any global message is added it is empty, never
    /// null.
    /// </summary>
    public List<Message> GetGlobalMessages()
    {
        return _globalMessages;
    }



    /// <summary>
    /// Scans the step messages first, then the global ones, and stops at the first Error.
    /// </summary>
    public bool HasAnyErrorMessages()
    {
        return _messageItems.Values.SelectMany(list => list).Any(m => m.Level == MessageLevel.Error) ||
               _globalMessages.Any(m => m.Level == MessageLevel.Error);
    }
}
