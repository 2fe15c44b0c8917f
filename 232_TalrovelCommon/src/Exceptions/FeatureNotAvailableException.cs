using System;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// A feature that this installation does not offer was asked for; its message is shown to the user.
    /// Persisted with the results (the result map of 193 lists it).
    /// </summary>
    [Serializable]
    public class FeatureNotAvailableException : Exception
    {
        public FeatureNotAvailableException(string message) : base(message)
        {
        }

        public FeatureNotAvailableException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
