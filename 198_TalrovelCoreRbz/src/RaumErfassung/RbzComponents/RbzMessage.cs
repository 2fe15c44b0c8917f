/*
 * Carries one message about drawing objects. Its text comes from one of three sources: a plain
 * string, a DitaText or a TalrovelException. It also holds a MessageLevel, which defaults to
 * Error, and the handles of the objects concerned. MessageText resolves the text when read, and
 * IsDuplicateRbzMessage compares messages by DitaText id and handles.
 */
using System;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzMessage
    {
        
        public RbzMessage(string simpleMessageText, string handle,MessageLevel messageLevel=MessageLevel.Error)
        {
            SimpleMessageText = simpleMessageText;
            MessageLevel = messageLevel;
            Handles = new[]{ handle };
        }

        public RbzMessage(DitaText ditaText, string handle, MessageLevel messageLevel = MessageLevel.Error)
        {
            DitaText = ditaText;
            MessageLevel = messageLevel;
            Handles = new[] { handle };
        }
        public RbzMessage(string simpleMessageText, string[] handles, MessageLevel messageLevel = MessageLevel.Error)
        {
            SimpleMessageText = simpleMessageText;
            MessageLevel = messageLevel;
            Handles = handles;
        }

        public RbzMessage(DitaText ditaText, string[] handles, MessageLevel messageLevel = MessageLevel.Error)
        {
            DitaText = ditaText;
            MessageLevel = messageLevel;
            Handles = handles;
        }
        /// <summary>
        /// Handles stays null here, so code that reads Handles must allow for it.
        /// IsDuplicateRbzMessage treats null handles as not duplicate.
        /// </summary>
        public RbzMessage(TalrovelException exception, MessageLevel messageLevel = MessageLevel.Error)
        {
            Exception = exception;
            MessageLevel = messageLevel;
        }

        /// <summary>
        /// The order of precedence is Exception, then DitaText, then SimpleMessageText. Each
        /// constructor sets only one source, so the result is the text that source provided.
        /// </summary>
        public string MessageText
        {
            get
            {
                if (Exception != null)
                {
                    return Exception.Message;
                }
                if (DitaText != null)
                {
                    return DitaText.Text;
                }
                return SimpleMessageText;
            }
        }

        public string SimpleMessageText { get; }
        public DitaText DitaText { get; }
        public TalrovelException Exception { get; }

        /// <summary>
        /// Handles für alle DrawingObjects die eine Meldung auslösen. Werden benutzt um Meldungen im Drawing zu markieren.
        /// </summary>
        public string[] Handles { get; }

        /// <summary>
        /// Every constructor assigns messageLevel, so this initializer value is always overwritten.
        /// </summary>
        public MessageLevel MessageLevel { get; } = MessageLevel.Error;

        public bool CanDeleteDrawingObject { get; set; }
        public override string ToString() => $"{MessageLevel}: {MessageText}";

        /// <summary>
        /// Only the first existing message with the same DitaText.MessageId decides the result. The
        /// message is a duplicate if all of its handles appear in that one's: {A,B} against {A,B,C}
        /// is true, {A,C} is false, and an empty handle array counts as duplicate.
        /// </summary>
        public bool IsDuplicateRbzMessage(List<RbzMessage> existingMessages)
        {
            foreach(var rbzMessage in existingMessages)
            {
                if (rbzMessage.DitaText.MessageId == DitaText.MessageId)
                {
                    if (Handles == null)
                    {
                        return false;
                    }

                    foreach (var handle in Handles)
                    {
                        if (!rbzMessage.Handles.Contains(handle))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

    }
}
