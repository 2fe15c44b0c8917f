/*
 * Builds a solution from an id list and a single named parameter, which holds the id of the new
 * component passed to the IdListSolution base constructor.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.Solutions
{
    class ReplaceComponentSolution : IdListSolution
    {
        /// <summary>
        /// Key under which the new component's id is stored in the solution's parameter array.
        /// </summary>
        public const string IdOfNewComponentParameter = "idOfNewComponent";

        public ReplaceComponentSolution(string id, string[] ids, string idOfNewComponent)
            : base(id, ids, new SolutionParameter[] { new SolutionParameter(IdOfNewComponentParameter, idOfNewComponent) })
        {
        }
    }
}
