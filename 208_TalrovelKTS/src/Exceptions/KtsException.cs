/*
 * Root exception of the KTS code. It is marked [Serializable] and has four constructors: empty,
 * message, message with inner exception, and the protected one that rebuilds an instance from
 * serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.KTS.Exceptions
{
  [Serializable]
  public class KtsException : Exception
  {
    public KtsException()
    {
    }

    public KtsException(string message) : base(message)
    {
    }

    public KtsException(string message, Exception innerException) : base(message, innerException)
    {
    }

    protected KtsException(SerializationInfo info, StreamingContext context) 
      : base(info, context)
    {
    }
  }
}
