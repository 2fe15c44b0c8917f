/*
 * Appends a success message to a caller's list unless the list already holds the related failure
 * message. The success text comes either from an id lookup or from a given DitaText.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Common.UiServices.Messages
{ 
  public class SuccessMessageFactory : ISuccessMessageFactory
  {
    private readonly IMessageGroupProvider _messageGroupProvider;

    public SuccessMessageFactory(IMessageGroupProvider messageGroupProvider)
    {
      _messageGroupProvider = messageGroupProvider;
    }

    public void TryAddSuccessMessage(List<IMessage> messagesList, string negativeMessageId)
    {
      // For example, "SaveFailed" becomes "SaveFailed_Success".
      string successMessageId = negativeMessageId + "_Success";

      // Nothing is added if the failure id is already in the list or if no message group exists
      // for the derived id.
      if (messagesList.Any(msg => msg.GetMessageId() == negativeMessageId) ||
          _messageGroupProvider.TryGetMessageGroup(successMessageId) == null)
      {
        return;
      }
      var ditaText = DitaTextLookup.GetDitaText(successMessageId);
      // List.Add appends at the end, unlike MessageCollection, which inserts the newest message
      // first.
      messagesList.Add(ditaText.ToIMessage());
    }

    public void TryAddSuccessMessage(List<IMessage> messagesList, DitaText ditaText, string negativeMessageId)
    {
      if (messagesList.Any(msg => msg.GetMessageId() == negativeMessageId))
      {
        return;
      }

      messagesList.Add(ditaText.ToIMessage());
    }
  }
}
