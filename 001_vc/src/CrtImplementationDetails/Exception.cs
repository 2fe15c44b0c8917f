/*
 * Defines a serializable internal exception type whose three constructors forward a message, an
 * inner exception or serialized state to System.Exception, with no added fields or behavior.
 */
namespace CrtImplementationDetails
{
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;

    [Serializable]
    internal class Exception : System.Exception
    {
        // Methods
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The cause passed here is kept as InnerException and reported with this exception.
        /// </summary>
        public Exception(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }
}
