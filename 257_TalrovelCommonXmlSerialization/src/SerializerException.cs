/*
 * A plain Exception subclass with two constructors: one taking a message only, one taking a
 * message and an inner exception.
 */
namespace Talrovel.Common.XmlSerialization
{
    #region Using Directives

    using System;
    using JetBrains.Annotations;

    #endregion

    [PublicAPI]
    public class SerializerException : Exception
    {
        public SerializerException(string message) : base(message)
        {
        }

        public SerializerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
