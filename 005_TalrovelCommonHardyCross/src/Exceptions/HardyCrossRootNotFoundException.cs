/*
 * Exception type signalled when a root cannot be found.
 */
namespace Talrovel.Common.HardyCross.Exceptions
{
    public class HardyCrossRootNotFoundException : HardyCrossException
    {
        public HardyCrossRootNotFoundException(string message) : base(message)
        {
        }
    }
}
