/*
 * Adds RBZ messages to an IMessageCollection inside a logging block named rbzMessages. A message
 * that carries an Exception is added as it is. Any other message is wrapped in an
 * InvalidDrawingObjectException built from its DitaText, or from SimpleMessageText when DitaText
 * is null, together with its Handles and its CanDeleteDrawingObject flag. Each entry keeps the
 * message's MessageLevel.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System.Collections.Generic;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;

namespace Talrovel.Core.Rbz.Renderer
{
    public class CadApiCntMessagesRenderer : ICntMessagesRenderer
    {
        private readonly IMessageCollection _messageCollection;

        public CadApiCntMessagesRenderer(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void RenderCntMessages(List<RbzMessage> messagesToRender)
        {
			// The using statement closes the logging block even when adding a message throws. An
			// empty list still opens and closes the block.
			using (_messageCollection.CreateLoggingBlock("rbzMessages", false))
            {
                foreach (RbzMessage curMessage in messagesToRender)
                {
                    if (curMessage.Exception != null)
                    {
                        _messageCollection.Add(curMessage.Exception, curMessage.MessageLevel);
                    }
                    else
                    {
                        var exception =
                            new InvalidDrawingObjectException(
                                curMessage.DitaText ?? DitaText.Create_Deprecated(curMessage.SimpleMessageText, "DITA_RbzMessage"), curMessage.Handles,
                                null) { CanDeleteDrawingObject = curMessage.CanDeleteDrawingObject };
                        _messageCollection.Add(exception, curMessage.MessageLevel);
                    }
                }
            }
        }
    }
}
