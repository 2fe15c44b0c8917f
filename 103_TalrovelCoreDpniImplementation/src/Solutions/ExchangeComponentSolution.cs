/*
 * Id-list solution that adds one named parameter holding the id of the replacement component.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Implementation.Solutions
{
    public class ExchangeComponentSolution : IdListSolution
    {
        /// <summary>
        /// Key under which the new component's id is stored among the solution parameters.
        /// </summary>
        public const string IdOfNewComponentParameter = "idOfNewComponent";

        public ExchangeComponentSolution(string id, string[] ids, string idOfNewComponent)
            : base(id, ids, new[] { new SolutionParameter(IdOfNewComponentParameter, idOfNewComponent) })
        {
        }
    }
}
