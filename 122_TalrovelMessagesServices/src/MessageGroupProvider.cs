using System;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Properties;

namespace Talrovel.Messages.Services
{
    /// <summary>
    /// Ordnet Meldungen ihrer Gruppe zu. Es gibt nur die Default-Gruppe "System": sie hält jede
    /// Meldung, und innerhalb der Gruppe haben alle Meldungen denselben Sortierschlüssel.
    /// </summary>
    public class MessageGroupProvider : IMessageGroupProvider
    {
        private readonly IMessageGroup _defaultMessageGroup = new MessageGroup(Resources.NameVonDefaultMessageGroup_System);

        public IMessageGroup GetMessageGroupAndSortKey(IMessage message, out int sortKey)
        {
            sortKey = 0;
            return _defaultMessageGroup;
        }

        /// <summary>
        /// Die Gruppe einer Meldung, die es als DITA-Text gibt, sonst null.
        /// </summary>
        public IMessageGroup TryGetMessageGroup(string messageId)
        {
            return DitaTextLookup.HasDitaText(messageId) ? _defaultMessageGroup : null;
        }

        private class MessageGroup : IMessageGroup
        {
            public MessageGroup(string displayName)
            {
                DisplayName = displayName;
            }

            public string DisplayName { get; }

            public int CompareTo(object obj)
            {
                return string.Compare(DisplayName, (obj as IMessageGroup)?.DisplayName, StringComparison.CurrentCulture);
            }

            public override string ToString() => DisplayName;
        }
    }
}
