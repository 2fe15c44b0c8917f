/*
 * Exception that forwards a caller-supplied DitaText to its base and stores nothing else.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Persistence.Exceptions
{
	[Serializable]
	public class InvalidProduktOptionenException : TalrovelException
	{
		public InvalidProduktOptionenException(DitaText ditaText) : base(ditaText)
		{
		}
	}
}
