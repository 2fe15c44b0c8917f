namespace Talrovel.Material.TechnicalData.Exceptions
{
    using System;

    /// <summary>
    ///     exception for invalid data
    /// </summary>
    public class VolumenstromOutOfRangeException : ProductDataException
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="VolumenstromOutOfRangeException" /> class.
        ///     Standard Constructor
        /// </summary>
        public VolumenstromOutOfRangeException()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="VolumenstromOutOfRangeException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        public VolumenstromOutOfRangeException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="VolumenstromOutOfRangeException" /> class.
        /// </summary>
        /// <param name="message">
        ///     Property: The error message that explains the reason for the exception.
        /// </param>
        /// <param name="inner">
        ///     Property: The exception that is the cause of the current exception.
        /// </param>
        public VolumenstromOutOfRangeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
