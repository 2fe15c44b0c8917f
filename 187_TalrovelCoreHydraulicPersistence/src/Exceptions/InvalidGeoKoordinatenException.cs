/*
 * Exception that holds only the DitaText a caller supplies and adds no other state.
 */
using System;
using Talrovel.Common.DomainTypes;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
	[Serializable]
	public class InvalidGeoKoordinatenException : TalrovelException
	{
		public InvalidGeoKoordinatenException(DitaText ditaText) : base(ditaText)
		{
		}
	}
}
