/*
 * A solution identified by an id, carrying named string parameters.
 */
namespace Talrovel.Messages.Contracts
{
    public interface ISolution
    {
        string Id { get; }

        SolutionParameter[] Parameters { get; }
    }
}
