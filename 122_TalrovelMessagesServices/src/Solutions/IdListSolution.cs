/*
 * Builds a Solution whose first parameter, "ids", holds the IDs joined by Converter.IdsToString,
 * followed by any extra parameters in their given order.
 */
using Talrovel.Messages.Contracts;
using System;
using System.Linq;

namespace Talrovel.Messages.Services.Solutions
{
    public class IdListSolution : Solution
    {
        public const string IdsParameter = "ids";

        public IdListSolution(string id, string[] ids) : this(id, ids, Array.Empty<SolutionParameter>())
        {
        }

        /// <summary>
        /// Null ids give an empty value, and an ID containing ';' throws ArgumentException while
        /// the base arguments are evaluated.
        /// </summary>
        public IdListSolution(string id, string[] ids, SolutionParameter[] additionalParameters)
            : base(id, new[]
            {
                new SolutionParameter(IdsParameter, Converter.IdsToString(ids))
            }.Concat(additionalParameters).ToArray())
        {
        }
    }
}
