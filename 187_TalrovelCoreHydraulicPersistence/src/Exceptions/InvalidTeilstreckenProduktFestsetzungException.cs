/*
 * Exception that carries a single Teilstrecke or several of them. Both constructors pass the
 * objects, the DitaText message and the optional inner exception directly to
 * InvalidTeilstreckenException.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
	[Serializable]
	public class InvalidTeilstreckenProduktFestsetzungException : InvalidTeilstreckenException
	{
		public InvalidTeilstreckenProduktFestsetzungException(Teilstrecke errorObject, DitaText message, Exception innerException = null)
			: base(errorObject, message, innerException)
		{
		}

		public InvalidTeilstreckenProduktFestsetzungException(IEnumerable<Teilstrecke> errorObjects, DitaText message, Exception innerException = null)
			: base(errorObjects, message, innerException)
		{
		}
	}
}
