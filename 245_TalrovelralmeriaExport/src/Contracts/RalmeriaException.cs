/*
 * An exception that carries an HTTP status code next to its error text and prints both together.
 */
using System;
using System.Net;

namespace Talrovel.ralmeria.Export.Contracts
{
	public class RalmeriaException : Exception
	{
		public HttpStatusCode StatusCode { get; }

		public RalmeriaException(HttpStatusCode statusCode, string errorText) : base(errorText)
		{
			this.StatusCode = statusCode;
		}

		public override string ToString()
		{
			// Formats the status by its enum name, so NotFound with the text "x" becomes
			// "NotFound: x".
			return string.Format("{0}: {1}", this.StatusCode, this.Message);
		}
	}
}
