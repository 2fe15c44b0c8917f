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

        public InvalidUserOperationException()
        {
            Logout = true;
        }

        /// <summary>The caption of the message shown to the user; null or empty for the default caption.</summary>
        public string Title { get; set; }

        /// <summary>True when the exception is to be dropped without any message to the user.</summary>
        public bool Silent { get; set; }

        protected InvalidUserOperationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public InvalidUserOperationException(bool logout)
        {
            Logout = logout;
        }
    }
}
