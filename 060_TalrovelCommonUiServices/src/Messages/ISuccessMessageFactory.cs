/*
 * Both methods add to the given list in place and return nothing, so the caller's list holds the
 * result.
 */
using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.UiServices.Messages
{
  public interface ISuccessMessageFactory
  {
    void TryAddSuccessMessage(List<IMessage> messages, string negativeMessageId);
    void TryAddSuccessMessage(List<IMessage> messagesList, DitaText ditaText, string negativeMessageId);
  }
}
