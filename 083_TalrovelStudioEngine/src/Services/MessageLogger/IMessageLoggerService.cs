/*
 * Contract for the message log. It can add, remove and clear messages, keeps separate counts of
 * errors, warnings and information, and raises events when a message is added or the list or a
 * property changes.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public interface IMessageLoggerService
    {
        void Add(Message message);
        void Add(string text);
        void Add(IEnumerable<Message> messages);
        void Clear();
        int ErrorMessageCount { get; }
        int InformationMessageCount { get; }
        IEnumerable<Message> Messages { get; }
        void Remove(Message message);
        int WarningMessageCount { get; }

        event PropertyChangedEventHandler PropertyChanged;
        event System.EventHandler MessageAdded;
        event System.EventHandler MessageListChanged;
    }
}
