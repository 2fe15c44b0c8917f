namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    ///     Exception for invalid TechnischeDaten
    /// </summary>
    public class ProductDataException : Exception
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ProductDataException" /> class.
        ///     Standard Constructor
        /// </summary>
        public ProductDataException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProductDataException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        public ProductDataException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProductDataException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        /// <param name="inner">
        ///     Property: The exception that is the cause of the current exception.
        /// </param>
        public ProductDataException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
