using System;

namespace Talrovel.Core.Calculation.Document.RaumbuchValidation
{
    /// <summary>
    /// The room-book validation of a calculation could not be run.
    /// Persisted with the results (the result map of 193 lists it).
    /// </summary>
    [Serializable]
    public class RaumbuchValidationException : Exception
    {
        public RaumbuchValidationException(string message) : base(message)
        {
        }

        public RaumbuchValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
