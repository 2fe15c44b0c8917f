/*
 * Contract that MessageCollection implements: an enumerable of messages with add, remove and clear
 * operations and block scoping.
 */
using System;
using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.UiServices.Messages
{
  public interface IMessageCollection : IEnumerable<IMessage>
  {
    IMessage Add(IMessage message, bool adjustMessageBlockId = true);

    void AddRange(IEnumerable<IMessage> messages, bool adjustMessageBlockIds);

    void Clear();

    /// <summary>
    /// In MessageCollection, disposing the returned object restores the previous block id.
    /// </summary>
    IDisposable CreateLoggingBlock(string messageBlockId, bool clearOnlyMessagesOfThisBlock = false);

    IDisposable CreateReadOnlyMessageCollectionBlock();

    IEnumerable<IMessage> GetMessagesOfCurrentLoggingBlock();

    void Remove(IMessage message);
  }
}
