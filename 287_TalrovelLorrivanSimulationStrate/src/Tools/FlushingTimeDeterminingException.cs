/*
 * A plain Exception subclass whose constructors forward a message, and optionally a cause, to the
 * base class.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Strategies.Tools
{
    public class FlushingTimeDeterminingException : Exception
    {
        public FlushingTimeDeterminingException(string message) : base(message) { }

        /// <summary>
        /// The cause is kept as InnerException, so its own stack trace stays available.
        /// </summary>
        public FlushingTimeDeterminingException(string message, Exception innerException) : base(message, innerException) { }
    }
}
