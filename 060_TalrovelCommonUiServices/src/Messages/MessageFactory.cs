/*
 * Creates Message instances from general or Talrovel exceptions with an id and level.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Common.UiServices.Messages
{
  public static partial class MessageFactory
  {
    public static IMessage CreateMessage(Exception exception, string messageId, MessageLevel messageLevel)
    {
      return new Message(exception, messageId, messageLevel);
    }

    public static IMessage CreateMessage(TalrovelException exception, MessageLevel messageLevel)
    {
      // The id comes from the exception's DitaText. When the exception, its DitaText or the id is
      // null, a fixed fallback id is used instead.
      string messageId = exception?.DitaText?.MessageId ?? "Unbekannt";
      return CreateMessage(exception, messageId, messageLevel);
    }
  }
}
