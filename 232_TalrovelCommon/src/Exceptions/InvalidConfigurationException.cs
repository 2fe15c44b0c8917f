using System;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// A configuration (settings, options) is not valid for the asked operation.
    /// Persisted with the results (the result map of 193 lists it).
    /// </summary>
    [Serializable]
    public class InvalidConfigurationException : Exception
    {
        public InvalidConfigurationException(string message) : base(message)
        {
        }

        public InvalidConfigurationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
