using System;
using System.Runtime.Serialization;

namespace Talrovel.Common.Exceptions
{    
    [Serializable()]
    public class TalrovelException : Exception
    {
        public DitaText DitaText { get; }

        public TalrovelException()
        {
        }

        public TalrovelException(DitaText message) : base(message.Text)
        {
            DitaText = message;
        }

        /// <summary>
        /// The inner exception is wrapped in a new TalrovelException keyed "MSG_" plus its type
        /// name, so only its message survives.
        /// </summary>
        public TalrovelException(DitaText message, Exception innerException) : base(message.Text, innerException == null ? null : new TalrovelException(DitaText.Create_Deprecated(innerException.Message, "MSG_" + innerException.GetType().Name)))
        {
            DitaText = message;
        }

        /// <summary>
        /// Deserialized instances carry DitaText.Empty.
        /// </summary>
        protected TalrovelException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            DitaText = DitaText.Empty;
        }
    }
}
