/*
 * Exception that carries one or several pipe-network components. It passes them, a DitaText
 * message and an optional inner exception straight to InvalidBauteilException. CanDeleteBauteil is
 * overridden as a plain settable auto-property, so it holds false until a caller sets it.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
	[Serializable]
	public class InvalidBauteilProduktFestsetzungException : InvalidBauteilException
	{
		public override bool CanDeleteBauteil { get; set; }

		public InvalidBauteilProduktFestsetzungException(IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
			: base(errorObject, message, innerException)
		{
		}

		public InvalidBauteilProduktFestsetzungException(IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null)
			: base(errorObjects, message, innerException)
		{
		}
	}
}
