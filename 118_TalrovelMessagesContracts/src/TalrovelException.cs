/*
 * Exception that carries a DitaText, whose Text becomes the Exception message.
 */
namespace Talrovel.Messages.Contracts
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class TalrovelException : Exception
    {
        public DitaText DitaText { get; }

        /// <summary>
        /// Leaves DitaText null.
        /// </summary>
        public TalrovelException()
        {        
        }

        public TalrovelException(DitaText message)
            : base(message.Text)
        {
            this.DitaText = message;
        }

        /// <summary>
        /// The inner exception is replaced by a TalrovelException wrapping its message, with id
        /// "MSG_" plus its type name, e.g. MSG_IOException.
        /// </summary>
        public TalrovelException(DitaText message, Exception innerException)
            : base(message.Text, innerException == null ? null : new TalrovelException(DitaText.Create_Deprecated(innerException.Message, "MSG_" + innerException.GetType().Name)))
        {
            this.DitaText = message;
        }

        protected TalrovelException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // DitaText is not deserialized; it becomes Empty.
            this.DitaText = DitaText.Empty;
        }
    }
}
