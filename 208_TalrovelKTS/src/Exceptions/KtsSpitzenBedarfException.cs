/*
 * Calculation exception with message, inner-exception and serialization constructors. A catch for
 * KtsBerechnungsException also catches it, so a dedicated catch for it must come before that one.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.KTS.Exceptions
{
  public class KtsSpitzenBedarfException : KtsBerechnungsException
  {
    public KtsSpitzenBedarfException(string message) : base(message)
    {
    }
    public KtsSpitzenBedarfException(string message, Exception innerException) : base(message, innerException)
    {
    }

    protected KtsSpitzenBedarfException(SerializationInfo info, StreamingContext context) 
      : base(info, context)
    {
    }
  }
}
