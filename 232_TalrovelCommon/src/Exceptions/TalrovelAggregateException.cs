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

        public TalrovelAggregateException(DitaText message) : this(message, Enumerable.Empty<Exception>())
        {
        }

        public TalrovelAggregateException(DitaText message, IEnumerable<Exception> innerExceptions) : base(message)
        {
            AggregateException = new AggregateException(message.Text, innerExceptions);
        }
    }
}
