/*
 * Holds one or more messages as an array. An IMessage[] passed in is kept as it is, and any other
 * sequence is copied once.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.UiServices.Messages
{
  public class MessageEvent
  {
    public IMessage[] Messages
    {
      get;
    }

    public MessageEvent(IMessage message)
    {
      Messages = new[]
      {
        message,
      };
    }

    public MessageEvent(IEnumerable<IMessage> messages)
    {
      Messages = messages as IMessage[] ?? messages.ToArray();
    }
  }
}
