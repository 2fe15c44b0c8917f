/*
 * An exception that carries the HTTP status of a failed call and, optionally, the answer's body
 * and headers.
 */
using System;

namespace Talrovel.ralmeria.Export.Client
{
    public class ApiException : Exception
    {
        public int ErrorCode { get; set; }

        public object ErrorContent { get; private set; }

        public Multimap<string, string> Headers { get; private set; }

        public ApiException()
        {
        }

        public ApiException(int errorCode, string message) : base(message)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// errorContent and headers may stay null; the two-argument constructor leaves them null
        /// too.
        /// </summary>
        public ApiException(int errorCode, string message, object errorContent = null, Multimap<string, string> headers = null) : base(message)
        {
            this.ErrorCode = errorCode;
            this.ErrorContent = errorContent;
            this.Headers = headers;
        }
    }
}
