/*
 * Builds a message solution whose first parameter, named ids, holds the given ids joined with
 * semicolons, followed by any extra parameters.
 */
using System;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;

namespace Talrovel.Utils.Common.Messages.Solutions
{
    public class IdListSolution : Solution
    {
        public const string IdsParameter = "ids";

        public IdListSolution(string id, string[] ids) : this(id, ids, Array.Empty<SolutionParam>())
        {
        }

        /// <summary>
        /// The ids parameter always comes first; the conversion throws for any id containing ';'.
        /// </summary>
        public IdListSolution(string id, string[] ids, SolutionParam[] additionalParameters)
            : base(
                new SolutionId(id),
                new SolutionParam[]
                {
                    new SolutionParam(IdsParameter, Converter.IdsToString(ids))
                }.Concat(additionalParameters).ToArray()
            ) { }
    }
}
