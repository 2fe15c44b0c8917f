/*
 * Convenience overloads build a message from text, a DitaText or an exception and pass it to
 * IMessageCollection.Add with block-id stamping on. Further lookups read the current logging
 * block.
 */
using System;
using System.Linq;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Common.UiServices.Messages
{
  public static class MessageCollectionExtensions
  {
    public static IMessage Add(this IMessageCollection collection, string text, string messageId, MessageLevel messageLevel)
    {
      var message = new Message(text, messageId, messageLevel);
      collection.Add(message);
      return message;
    }

    public static IMessage Add(this IMessageCollection collection, DitaText ditaText, MessageLevel messageLevel)
    {
      var message = new Message(ditaText, messageLevel);
      collection.Add(message);
      return message;
    }

    public static IMessage TryAddSuccessMessage(this IMessageCollection collection, DitaText positiveMessage,
      string negativeMessageId)
    {
      // Scans the whole collection, not only the current block. If the negative id is present,
      // nothing is added and null is returned.
      if (collection.Any(msg => msg.GetMessageId() == negativeMessageId))
      {
        return null;
      }
      IMessage result = positiveMessage.ToIMessage();
      return collection.Add(result);
    }

    public static IMessage Add(this IMessageCollection collection, Exception exception, string messageId, MessageLevel messageLevel)
    {
      IMessage message = MessageFactory.CreateMessage(exception, messageId, messageLevel);
      return collection.Add(message);
    }

    public static IMessage Add(this IMessageCollection collection, TalrovelException exception, MessageLevel messageLevel = MessageLevel.Error)
    {
      IMessage message = MessageFactory.CreateMessage(exception, messageLevel);
      return collection.Add(message);
    }

    /// <summary>
    /// On a variable typed MessageCollection, the instance method of the same name is chosen over
    /// this extension. This one matches levels at or above Fatal, not only Fatal.
    /// </summary>
    public static IMessage GetLastFatalErrorMessageOfCurrentService(this IMessageCollection collection)
    {
      return collection.GetLastMessageOfCurrentServiceWithMinimumMessageLevel(MessageLevel.FatalError);
    }

    public static IMessage GetLastMessageOfCurrentServiceWithMinimumMessageLevel(this IMessageCollection collection, MessageLevel minimumMessageLevel)
    {
      // MessageCollection inserts at index 0, so with it FirstOrDefault returns the newest
      // matching message.
      return collection.GetMessagesOfCurrentLoggingBlock().FirstOrDefault(message => message.Level >= minimumMessageLevel);
    }
  }
}
