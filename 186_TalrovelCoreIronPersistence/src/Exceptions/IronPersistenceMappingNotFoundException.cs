/*
 * Error for a mapping that cannot be found; as an IronPersistenceException subclass, the exception
 * handler rethrows it unwrapped.
 */
using System;

namespace Talrovel.Core.IronPersistence.Exceptions
{
    public class IronPersistenceMappingNotFoundException : IronPersistenceException
    {
        public IronPersistenceMappingNotFoundException(string message, Exception innerException) : base(message, innerException)
        { }

        public IronPersistenceMappingNotFoundException(string message) : base(message)
        { }
    }
}
