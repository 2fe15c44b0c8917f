namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    ///     exception for invalid data
    /// </summary>
    public class KvWertOutOfRangeException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="KvWertOutOfRangeException" /> class.
        ///     Standard Constructor
        /// </summary>
        public KvWertOutOfRangeException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="KvWertOutOfRangeException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        public KvWertOutOfRangeException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="KvWertOutOfRangeException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        /// <param name="inner">
        ///     Property: The exception that is the cause of the current exception.
        /// </param>
        public KvWertOutOfRangeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
