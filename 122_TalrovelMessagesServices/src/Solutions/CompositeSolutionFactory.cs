/*
 * Combines several ISolutionFactory instances into one: GetSolutions asks each added factory about
 * the same object and concatenates their results.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services.Solutions
{
    public class CompositeSolutionFactory : ISolutionFactory
    {
        /// <summary>
        /// The set ignores re-adding an equal factory, and its enumeration order is not guaranteed.
        /// </summary>
        private readonly HashSet<ISolutionFactory> _solutionFactories = new HashSet<ISolutionFactory>();

        public void AddFactory(ISolutionFactory solutionFactory)
        {
            _solutionFactories.Add(solutionFactory);
        }

        public ISolution[] GetSolutions(object obj)
        {
            return _solutionFactories.SelectMany(f => f.GetSolutions(obj)).ToArray();
        }
    }
}
