namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    ///     exception for invalid data
    /// </summary>
    public class ToManyAdapterCombinationsException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ToManyAdapterCombinationsException" /> class.
        ///     Standard Constructor
        /// </summary>
        public ToManyAdapterCombinationsException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToManyAdapterCombinationsException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        public ToManyAdapterCombinationsException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToManyAdapterCombinationsException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        /// <param name="inner">
        ///     Property: The exception that is the cause of the current exception.
        /// </param>
        public ToManyAdapterCombinationsException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
