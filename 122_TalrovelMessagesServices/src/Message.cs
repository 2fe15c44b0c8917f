using System;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Messages.Services
{
    /// <summary>
    /// Eine Meldung mit Text, ID und Stufe; die Lösungen liefern die bei der
    /// <see cref="GlobalSolutionFactory"/> registrierten Factories für den Typ der Meldung.
    /// </summary>
    [Serializable]
    public class Message : IMessage
    {
        public string Text { get; set; }

        public MessageLevel Level { get; }

        public string MessageId { get; }

        /// <summary>
        /// Die Ausnahme, aus der die Meldung entstand, sonst null.
        /// </summary>
        public Exception Exception { get; }

        /// <summary>
        /// Die Blöcke (Services) der Meldungssammlung, in denen die Meldung entstand, je mit ';' beendet.
        /// </summary>
        public string MessageBlockId { get; set; } = string.Empty;

        public Message(string text, string messageId, MessageLevel level)
        {
            Text = text;
            MessageId = messageId;
            Level = level;
        }

        public Message(DitaText ditaText, MessageLevel level)
            : this(ditaText.Text, ditaText.MessageId, level)
        {
        }

        public Message(Exception exception, string messageId, MessageLevel level)
            : this(exception.Message, messageId, level)
        {
            Exception = exception;
        }

        /// <summary>
        /// Meldet der Sammlung, die die Meldung hält, dass sie entfernt werden soll.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Deleted;

        public void Delete()
        {
            Deleted?.Invoke(this, EventArgs.Empty);
        }

        public ISolution[] GetSolutions()
        {
            return GlobalSolutionFactory.Instance.GetSolutions(this);
        }
    }
}
