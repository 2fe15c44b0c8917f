/*
 * General error of this layer, thrown for missing properties, definitions or setters and used by
 * the handler to wrap other exceptions.
 */
using System;

namespace Talrovel.Core.IronPersistence.Exceptions
{
    public class IronPersistenceUnspecifiedException : IronPersistenceException
    {
        public IronPersistenceUnspecifiedException(string message, Exception innerException) : base(message, innerException)
        { }

        public IronPersistenceUnspecifiedException(string message) : base(message)
        { }
    }
}
