/*
 * Creates a Message from a Talrovel exception that names no level: such a message is an Error.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.UiServices.Messages
{
  public static partial class MessageFactory
  {
    public static IMessage CreateMessage(TalrovelException exception)
    {
      return CreateMessage(exception, MessageLevel.Error);
    }
  }
}
