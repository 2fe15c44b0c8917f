/*
 * Signals that imported measured values contain no usable complete day.
 */
using System;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    [Serializable]
    public class InvalidImportFileException : Exception
    {
        public InvalidImportFileException(string message) : base(message)
        {
        }
    }
}
