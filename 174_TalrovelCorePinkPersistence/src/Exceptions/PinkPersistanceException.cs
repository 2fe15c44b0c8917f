/*
 * Exception that carries only a message; this library throws it and derives its version errors
 * from it.
 */
using System;

namespace Talrovel.Core.PinkPersistence.Exceptions
{
    public class PinkPersistanceException : Exception
    {
        public PinkPersistanceException(string message) : base(message)
        {
        }
    }
}
