/*
 * An immutable, serializable diagnostic with a code, a severity, display text and an optional
 * quickfix type. It also carries lists of component, section and sequence ids that a quickfix can
 * point at.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

[Serializable]
public class Message
{
    public MessageCode Code { get; }
    public MessageLevel Level { get; }
    public MessageQuickfixType QuickfixType { get; }
    public List<string> ComponentIds { get; }
    public List<string> SectionIds { get; }
    public List<string> SequenceIds { get; }
    public int FlushingStepResultNumber { get; }
    public string Text { get; }

    /// <summary>
    /// Omitted arguments leave FlushingStepResultNumber at -1 and the id lists null. Lists that are
    /// passed are stored as given, not copied.
    /// </summary>
    public Message(MessageCode code, MessageLevel level, string text, MessageQuickfixType quickfixType = MessageQuickfixType.None, int flushingStepResultNumber = -1, List<string> componentIds = null, List<string> sectionIds = null, List<string> sequenceIds = null)
    {
        Code = code;
        Level = level;
        Text = text;
        QuickfixType = quickfixType;
        FlushingStepResultNumber = flushingStepResultNumber;
        ComponentIds = componentIds;
        SectionIds = sectionIds;
        SequenceIds = sequenceIds;
    }
}
