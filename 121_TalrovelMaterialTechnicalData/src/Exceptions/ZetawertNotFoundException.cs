namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    ///     exception for invalid data
    /// </summary>
    public class ZetawertNotFoundException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ZetawertNotFoundException" /> class.
        ///     Standard Constructor
        /// </summary>
        public ZetawertNotFoundException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ZetawertNotFoundException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        public ZetawertNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ZetawertNotFoundException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public ZetawertNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
