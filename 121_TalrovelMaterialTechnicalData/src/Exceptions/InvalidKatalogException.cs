namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    /// The excption is thrown if some katalog information is missing or wrong.
    /// </summary>
    public class InvalidKatalogException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="InvalidKatalogException" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        public InvalidKatalogException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="InvalidKatalogException" /> class.
        /// </summary>
        /// <param name="message">
        ///     excption message
        ///     The message.
        /// </param>
        /// <param name="innerException">
        ///     the inner excption
        ///     The message.
        /// </param>
        public InvalidKatalogException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
