/*
 * Abstract base of all this layer's exceptions; catching it catches every one of them, and the
 * handler rethrows its subclasses unchanged.
 */
using System;

namespace Talrovel.Core.IronPersistence.Exceptions
{
    public abstract class IronPersistenceException : Exception
    {
        public IronPersistenceException(string message) : base(message)
        { }

        public IronPersistenceException(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
