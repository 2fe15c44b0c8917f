/*
 * Exception that carries the handle of the entity it concerns; both constructors pass false to the
 * base exception together with the message.
 */
using System;
using Talrovel.Common.Exceptions;

namespace Talrovel.Core.EntityModel.Exceptions
{
    [Serializable]
    public class InvalidEntityException : InvalidUserOperationException
    {
        public string Handle { get; private set; }

        public InvalidEntityException(string message, string handle)
            : base(message, false)
        {
            Handle = handle;
        }

        public InvalidEntityException(string message, string handle, Exception innerException)
            : base(message, innerException, false)
        {
            Handle = handle;
        }
    }
}
