using System;

namespace Talrovel.ComponentMapperWrapper.Client
{
    /// <summary>
    /// The component mapper server answered a call with an error status.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(int errorCode, string message, object errorContent = null) : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
        }

        /// <summary>
        /// HTTP status of the answer.
        /// </summary>
        public int ErrorCode { get; }

        /// <summary>
        /// Body of the answer.
        /// </summary>
        public object ErrorContent { get; }
    }
}
