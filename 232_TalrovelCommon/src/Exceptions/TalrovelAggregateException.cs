/*
 * Collects exceptions under a DitaText message. The constructors that take a message pass it to
 * the base class and build an AggregateException from the message text and the given exceptions.
 * The constructors without a message use the base's parameterless constructor and give the
 * aggregate its framework default message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// A <see cref="TalrovelException"/> with a message of its own that carries several collected
    /// exceptions, which the caller reads through <see cref="AggregateException"/>.
    /// </summary>
    [Serializable]
    public class TalrovelAggregateException : TalrovelException
    {
        public AggregateException AggregateException { get; }

        /// <summary>
        /// An empty inner list still produces an AggregateException that is not null.
        /// </summary>
        public TalrovelAggregateException(DitaText message) : this(message, Enumerable.Empty<Exception>())
        {
        }

        public TalrovelAggregateException(DitaText message, IEnumerable<Exception> innerExceptions) : base(message)
        {
            AggregateException = new AggregateException(message.Text, innerExceptions);
        }

        public TalrovelAggregateException() : this(Enumerable.Empty<Exception>())
        {
        }

        public TalrovelAggregateException(IEnumerable<Exception> innerExceptions)
        {
            AggregateException = new AggregateException(innerExceptions);
        }

        public TalrovelAggregateException(DitaText message, Exception innerException) : base(message, innerException)
        {
            // A null inner exception becomes an empty aggregate, because AggregateException
            // rejects null elements with ArgumentException.
            AggregateException = new AggregateException(message.Text, innerException == null ? Enumerable.Empty<Exception>() : new[] { innerException });
        }

        /// <summary>
        /// This constructor does not set AggregateException, so the property is null on an instance
        /// created this way.
        /// </summary>
        protected TalrovelAggregateException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
