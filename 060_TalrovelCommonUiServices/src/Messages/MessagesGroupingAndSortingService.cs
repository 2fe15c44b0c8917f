/*
 * Sorts messages by asking the group provider for each message's group and in-group sort key, then
 * wrapping each message in a SortableMessage that orders itself. The comparison checks the group
 * first, then the sort key within the same group instance, then the current-culture text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Common.UiServices.Messages
{
    public class MessagesGroupingAndSortingService
    {
        private readonly IMessageGroupProvider _messageGroupProvider;

        public MessagesGroupingAndSortingService(IMessageGroupProvider messageGroupProvider = null)
        {
            // When no provider is passed, a MessageGroupProvider is created, so the field is never
            // null.
            _messageGroupProvider = messageGroupProvider ?? new MessageGroupProvider();
        }

        public IEnumerable<IMessage> Sort(IEnumerable<IMessage> messagesToSort)
        {
            var sorted = new List<SortableMessage>();
            foreach (var message in messagesToSort)
            {
                var groupKey = _messageGroupProvider.GetMessageGroupAndSortKey(message, out var sortKey);
                sorted.Add(new SortableMessage(message, groupKey, sortKey));
            }

            // OrderBy uses the default comparer, which falls back to SortableMessage's IComparable
            // and keeps ties in input order. ToArray runs the sort now and returns a fixed result.
            return sorted.OrderBy(sm => sm).Select(sm => sm.Message).ToArray();
        }

        public IMessageGroup GetMessageGroup(IMessage message)
        {
            return _messageGroupProvider.GetMessageGroupAndSortKey(message, out _);
        }
    }

    public class SortableMessage : IComparable
    {
        public IMessage Message { get; }
        public IMessageGroup MessageGroup { get; }
        public int SortKey { get; }

        public SortableMessage(IMessage message, IMessageGroup messageGroup, int sortKey)
        {
            Message = message;
            MessageGroup = messageGroup;
            SortKey = sortKey;
        }

        public int CompareTo(object obj)
        {
            return Compare(this, (SortableMessage) obj);
        }

        private static int Compare(SortableMessage l1, SortableMessage l2)
        {
            // If either group is null, the group and sort key are skipped and the pair is ordered
            // by text alone.
            if (l1.MessageGroup != null && l2.MessageGroup != null)
            {
                // This compares references, so two distinct group objects still go to the group's
                // own CompareTo even if they are equal.
                if ((object) l1.MessageGroup != (object) l2.MessageGroup)
                {
                    return l1.MessageGroup.CompareTo((object) l2.MessageGroup);
                }

                if (l1.SortKey != l2.SortKey)
                {
                    return l1.SortKey.CompareTo(l2.SortKey);
                }
            }

            return string.Compare(l1.Message.Text, l2.Message.Text, StringComparison.CurrentCulture);
        }
    }
}
