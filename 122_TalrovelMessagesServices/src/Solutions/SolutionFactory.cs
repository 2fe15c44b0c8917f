/*
 * Maps types to lists of functions. RegisterSolution<T> stores a wrapper that casts the object to
 * T. GetSolutions runs every function registered for any type the object is an instance of,
 * including base types and interfaces, and drops null results.
 */
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Messages.Services.Solutions
{
    public class SolutionFactory : ISolutionFactory
    {
        private readonly Dictionary<Type, List<Func<object, ISolution>>> _solutionFactoryFuncs = new Dictionary<Type, List<Func<object, ISolution>>>();

        public void RegisterSolution<T>(Func<T, ISolution> solutionFactoryFunc)
        {
            List<Func<object, ISolution>> funcList;
            if (_solutionFactoryFuncs.ContainsKey(typeof(T)))
            {
                funcList = _solutionFactoryFuncs[typeof(T)];
            }
            else
            {
                funcList = new List<Func<object, ISolution>>();
                _solutionFactoryFuncs.Add(typeof(T), funcList);
            }

            // From GetSolutions this cast cannot fail, because a wrapper is only called after
            // IsInstanceOfType succeeded for typeof(T).
            funcList.Add(x => solutionFactoryFunc((T)x));
        }

        public ISolution[] GetSolutions(object obj)
        {
            var result = new List<ISolution>();

            // IsInstanceOfType is false for null, so a null obj yields an empty array; the order
            // across matching types follows dictionary enumeration.
            foreach (var keyValuePair in _solutionFactoryFuncs.Where(f => f.Key.IsInstanceOfType(obj)).ToArray())
            {
                foreach (var func in keyValuePair.Value)
                {
                    var solution = func(obj);
                    if (solution != null)
                    {
                        result.Add(solution);
                    }
                }
            }

            return result.ToArray();
        }
    }
}
