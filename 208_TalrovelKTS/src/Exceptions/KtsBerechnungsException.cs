/*
 * Calculation error type between KtsException and the specific calculation exceptions. Catching it
 * covers every exception derived from it, and it keeps the message, inner-exception and
 * serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.KTS.Exceptions
{
  public class KtsBerechnungsException : KtsException
  {
    public KtsBerechnungsException(string message) : base(message)
    {
    }
    public KtsBerechnungsException(string message, Exception innerException) : base(message, innerException)
    {
    }

    protected KtsBerechnungsException(SerializationInfo info, StreamingContext context) 
      : base(info, context)
    {
    }
  }
}
