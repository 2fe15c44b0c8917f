/*
 * A message for the user with a level, Warning unless given, and the drawing handles it refers to.
 * Its text comes from an exception, a DitaText or a plain string, whichever was supplied.
 */
using System;
using Talrovel.Common.UiServices;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Rbz.Cnt
{
    public class RbzMessage
    {
        public string MessageText
        {
            get
            {
                // Exception text wins over DitaText, which wins over the plain string; each
                // constructor sets only one of the three.
                if (Exception != null) return Exception.Message;
                if (DitaText != null) return DitaText.Text;
                return SimpleMessageText;
            }
        }

        public string SimpleMessageText { get; }
        public DitaText DitaText { get; }
        public TalrovelException Exception { get; }
        public string[] Handles { get; }
        public MessageLevel MessageLevel { get; } = MessageLevel.Warning;

        public bool CanDeleteDrawingObject { get; set; }

        public RbzMessage(string simpleMessageText, string handle, MessageLevel messageLevel = MessageLevel.Warning)
        {
            SimpleMessageText = simpleMessageText;
            MessageLevel = messageLevel;
            this.Handles = new[] { handle };
        }

        public RbzMessage(DitaText ditaText, string handle, MessageLevel messageLevel = MessageLevel.Warning)
        {
            DitaText = ditaText;
            MessageLevel = messageLevel;
            this.Handles = new[] { handle };
        }
        
        /// <summary>
        /// Leaves Handles null, while the other constructors wrap their single handle in an array.
        /// </summary>
        public RbzMessage(TalrovelException exception, MessageLevel messageLevel = MessageLevel.Warning)
        {
            Exception = exception;
            MessageLevel = messageLevel;
        }

        public override string ToString()
        {
            // Gives text such as "Warning: text".
            return $"{MessageLevel}: {MessageText}";
        }
    }
}
