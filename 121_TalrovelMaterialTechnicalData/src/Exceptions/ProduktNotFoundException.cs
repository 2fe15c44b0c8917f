namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    /// Thrown if a product is not found in repository
    /// </summary>
    public class ProduktNotFoundException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ProduktNotFoundException" /> class.
        ///     Standard Constructor
        /// </summary>
        public ProduktNotFoundException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProduktNotFoundException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        public ProduktNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProduktNotFoundException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        /// <param name="inner">
        ///     Property: The exception that is the cause of the current exception.
        /// </param>
        public ProduktNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
