/*
 * Error of this layer whose inner exception, when one is given, must be a Newtonsoft.Json
 * JsonException.
 */
using Newtonsoft.Json;

namespace Talrovel.Core.IronPersistence.Exceptions
{
    public class IronPersistenceJsonException : IronPersistenceException
    {
        public IronPersistenceJsonException(string message, JsonException innerException) : base(message, innerException)
        { }

        public IronPersistenceJsonException(string message) : base(message)
        { }
    }
}
