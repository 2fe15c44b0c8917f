using System;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// A file could not be read or written as the user asked (wrong version, outside the project folder, ...);
    /// its message is shown to the user.
    /// </summary>
    [Serializable]
    public class InvalidFileOperationException : InvalidUserOperationException
    {
        public InvalidFileOperationException(string message) : base(message)
        {
        }

        public InvalidFileOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
