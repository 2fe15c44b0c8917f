/*
 * Marks ring-network calculation failures with their own AggregateException-derived type,
 * optionally wrapping one cause.
 */
using System;

namespace Talrovel.Common.Ringleitungsberechnung
{
    public class RingBerechnungsServiceException : AggregateException
    {
        public RingBerechnungsServiceException(String message) : base(message) { }

        /// <summary>
        /// The AggregateException base also lists this cause in InnerExceptions.
        /// </summary>
        public RingBerechnungsServiceException(String message, Exception innerException) : base(message, innerException) { }
    }
}
