/*
 * Error of this layer for block migrations, with or without an inner exception; the exception
 * handler passes it through unwrapped.
 */
using System;

namespace Talrovel.Core.IronPersistence.Exceptions
{
    public class IronPersistenceMigrationException : IronPersistenceException
    {
        public IronPersistenceMigrationException(string message) : base(message)
        {
        }

        public IronPersistenceMigrationException(string message, Exception innerException) : base(message, innerException)
        { }

    }
}
