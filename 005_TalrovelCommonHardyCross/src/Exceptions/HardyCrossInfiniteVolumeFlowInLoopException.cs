/*
 * Exception type for a loop whose calculated volume flow becomes infinite.
 */
namespace Talrovel.Common.HardyCross.Exceptions
{
    public class HardyCrossInfiniteVolumeFlowInLoopException : HardyCrossException
    {
        public HardyCrossInfiniteVolumeFlowInLoopException(string message) : base(message)
        {
        }
    }
}
