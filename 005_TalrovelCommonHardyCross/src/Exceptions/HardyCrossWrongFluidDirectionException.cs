/*
 * Exception type for a flow running against a pipe's direction.
 */
namespace Talrovel.Common.HardyCross.Exceptions
{
    public class HardyCrossWrongFluidDirectionException : HardyCrossException
    {
        public HardyCrossWrongFluidDirectionException(string message) : base(message)
        {
        }
    }
}
