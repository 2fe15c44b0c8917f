/*
 * Produces the solutions that apply to an arbitrary object.
 */
namespace Talrovel.Messages.Contracts
{
    public interface ISolutionFactory
    {
        ISolution[] GetSolutions(object obj);
    }
}
