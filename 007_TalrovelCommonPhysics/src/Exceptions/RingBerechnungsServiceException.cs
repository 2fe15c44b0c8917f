/*
 * Exception for a failed Hardy-Cross run in the ring calculation, keeping the solver's error as
 * inner exception.
 */
using System;

namespace Talrovel.Common.Physics.Exceptions
{
	public class RingBerechnungsServiceException : AggregateException
	{
		public RingBerechnungsServiceException(string message)
			: base(message) {}

		public RingBerechnungsServiceException(string message, Exception innerException)
			: base(message, innerException) {}
	}
}
