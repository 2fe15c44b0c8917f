/*
 * Read-only view of a plane as a name with a numeric height.
 */
namespace Talrovel.Core.Calculation.Contracts
{
    public interface IPlane
    {
        string Name { get; }
        double Height { get; }
    }
}
