/*
 * Raised by the license CSV reader for a missing or empty file or a bad header, optionally
 * wrapping the cause.
 */
using System;

namespace Talrovel.Material.Articles.Persistence.Licensing
{
    public class ReadLicenseException : Exception
    {
        public ReadLicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ReadLicenseException(string message) : base(message)
        {
        }
    }
}
