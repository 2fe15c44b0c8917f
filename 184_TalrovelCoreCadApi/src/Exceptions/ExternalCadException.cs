/*
 * Exception for external CAD errors that carries an optional, settable Title next to the message
 * and inner exception it passes to Exception.
 */
using System;

namespace Talrovel.Core.CadApi.Exceptions
{
    [Serializable]
    public class ExternalCadException : Exception
    {
        public string Title { get; set; }

        public ExternalCadException(string message) : base(message)
        {
        }

        public ExternalCadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
