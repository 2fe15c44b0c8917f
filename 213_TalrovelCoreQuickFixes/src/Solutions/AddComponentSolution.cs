/*
 * Builds a solution from an id list plus one named parameter that holds a component id, and passes
 * both to the IdListSolution base constructor.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.Solutions
{
    class AddComponentSolution : IdListSolution
    {
        public const string ComponentIdParameter = "componentId";

        public AddComponentSolution(string id, string[] ids, string componentId)
            : base(id, ids, new SolutionParameter[] { new SolutionParameter(ComponentIdParameter, componentId) })
        {
        }
    }
}
