using System;
using System.Runtime.Serialization;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// Thrown when the user asks for an operation that is not possible; the message is shown to the user.
    /// Logout tells whether the exception is also written to the log.
    /// </summary>
    [Serializable]
    public class InvalidUserOperationException : Exception
    {
        public bool Logout { get; }

        public InvalidUserOperationException(string message, bool logout = true) : base(message)
        {
            Logout = logout;
        }

        public InvalidUserOperationException(string message, Exception innerException, bool logout = true) : base(message, innerException)
        {
            Logout = logout;
        }

        protected InvalidUserOperationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
