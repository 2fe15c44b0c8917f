/*
 * Builds a solution from an id list and two named parameters: the connection name as given, and
 * the medium turned into text by Converter.MediumToString.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.Solutions
{
    class AddPipeSolution : IdListSolution
    {
        public const string ConnectionNameParameter = "connectionName";
        public const string MediumParameter = "medium";

        /// <summary>
        /// The parameter array holds the connection name first and the medium second, and
        /// anschlussName is stored under the connectionName key.
        /// </summary>
        public AddPipeSolution(string id, string[] ids, string anschlussName, Medium medium)
            : base(id, ids, new SolutionParameter[] { new SolutionParameter(ConnectionNameParameter, anschlussName),
                   new SolutionParameter(MediumParameter, Converter.MediumToString(medium)) })
        {
        }
    }
}
