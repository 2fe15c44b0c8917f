/*
 * Exception that carries one Teilstrecke or a sequence of them. It hands these, a DitaText message
 * and an optional inner exception unchanged to InvalidTeilstreckenException, and adds no state or
 * behavior of its own.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
	[Serializable]
	public class InvalidDämmungsProduktFestsetzungException : InvalidTeilstreckenException
	{
		public InvalidDämmungsProduktFestsetzungException(Teilstrecke errorObject, DitaText message, Exception innerException = null)
			: base(errorObject, message, innerException)
		{
		}

		public InvalidDämmungsProduktFestsetzungException(IEnumerable<Teilstrecke> errorObjects, DitaText message, Exception innerException = null)
			: base(errorObjects, message, innerException)
		{
		}
	}
}
