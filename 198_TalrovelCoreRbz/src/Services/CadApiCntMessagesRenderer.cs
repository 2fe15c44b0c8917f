/*
 * Turns each RbzMessage into an entry of an IMessageCollection, all inside one logging block named
 * "rbzMessages". A message that already carries an exception is added with that exception. Any
 * other message is wrapped in a new InvalidDrawingObjectException built from its text and handles.
 * In both cases the entry keeps the message's MessageLevel, so every message reaches the
 * collection as an exception.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Rbz.Cnt;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.Services
{
    /// <summary>
    /// Ein ICntMessagesRenderer, welcher RbzMessage Objekte in die Nachrichtensammlung ausgibt.
    /// </summary>
    public class CadApiCntMessagesRenderer : ICntMessagesRenderer
    {
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// Initialisiert eine neue Instanz der CadApiCntMessagesRenderer-Klasse.
        /// </summary>
        public CadApiCntMessagesRenderer(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Rendert die gegebenen Nachrichten.
        /// </summary>
        public void RenderCntMessages(List<RbzMessage> messagesToRender)
        {
            // The block from CreateLoggingBlock is disposed after the loop, also when an Add call
            // throws.
            using (_messageCollection.CreateLoggingBlock("rbzMessages"))
            {
                foreach (var rbzMessage in messagesToRender)
                {
                    if (rbzMessage.Exception != null)
                    {
                        _messageCollection.Add(rbzMessage.Exception, rbzMessage.MessageLevel);
                    }
                    else
                    {
                        // DitaText is used when set; only when it is null is a text created from
                        // SimpleMessageText. The handles and the CanDeleteDrawingObject flag are
                        // carried over into the exception.
                        var invalidDrawingObjectException = new InvalidDrawingObjectException(rbzMessage.DitaText ?? DitaText.Create_Deprecated(rbzMessage.SimpleMessageText, "DITA_RbzMessage"), rbzMessage.Handles)
                        {
                            CanDeleteDrawingObject = rbzMessage.CanDeleteDrawingObject
                        };
                        _messageCollection.Add(invalidDrawingObjectException, rbzMessage.MessageLevel);
                    }
                }
            }
        }
    }
}
