/*
 * Maps a message to its group plus a sort key, or a message id to a group.
 */
namespace Talrovel.Messages.Contracts
{
    public interface IMessageGroupProvider
    {
        IMessageGroup GetMessageGroupAndSortKey(IMessage message, out int sortKey);

        IMessageGroup TryGetMessageGroup(string messageId);
    }
}
