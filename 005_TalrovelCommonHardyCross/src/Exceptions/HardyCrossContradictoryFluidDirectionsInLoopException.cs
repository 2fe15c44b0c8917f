/*
 * Exception type for flow directions in a loop that contradict each other.
 */
namespace Talrovel.Common.HardyCross.Exceptions
{
    public class HardyCrossContradictoryFluidDirectionsInLoopException : HardyCrossException
    {
        public HardyCrossContradictoryFluidDirectionsInLoopException(string message) : base(message)
        {
        }
    }
}
