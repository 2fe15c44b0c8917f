/*
 * Validation failure raised as a KtsBerechnungsException subtype, so calculation-error handlers
 * also receive it. KtsMaximalerDruckverlustÜberschrittenValidationException derives from
 * KtsBerechnungsException, not from this class.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.KTS.Exceptions
{
  public class KtsValidationException : KtsBerechnungsException
  {
    public KtsValidationException(string message) : base(message)
    {
    }
    public KtsValidationException(string message, Exception innerException) : base(message, innerException)
    {
    }

    protected KtsValidationException(SerializationInfo info, StreamingContext context) 
      : base(info, context)
    {
    }
  }
}
