using System;

namespace Talrovel.Core.Produktdaten.Reporting.Exceptions
{
    /// <summary>
    /// Thrown when a product of the report has no article link, manufacturer or article, and the
    /// validation mode breaks on incomplete products.
    /// </summary>
    public class InvalidProduktdatenException : Exception
    {
        public InvalidProduktdatenException(string message) : base(message)
        {
        }
    }
}
