/*
 * Exception type signalled when no root loop exists.
 */
namespace Talrovel.Common.HardyCross.Exceptions
{
    public class HardyCrossRootNoLoopException : HardyCrossException
    {
        public HardyCrossRootNoLoopException(string message) : base(message)
        {
        }
    }
}
