/*
 * Merges the fixes of several factories into one sorted sequence for each solution or array of
 * solutions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.QuickFixes.Implementation
{
    public class QuickFixFactoryComposition : IQuickFixComposition
    {
        /// <summary>
        /// A set, so adding the same factory twice keeps one entry.
        /// </summary>
        private readonly HashSet<IQuickFixFactory> _factories = new HashSet<IQuickFixFactory>();

        public IReadOnlyCollection<IQuickFixFactory> Factories => _factories;


        public void AddFactory(IQuickFixFactory quickFixFactory) => _factories.Add(quickFixFactory);

        public void RemoveFactory(IQuickFixFactory quickFixFactory) => _factories.Remove(quickFixFactory);

        public IEnumerable<IQuickFix> GetQuickFixes(ISolution solution) => _factories.SelectMany(f => f.GetQuickFixes(solution)).Sort();

        /// <summary>
        /// Materialised into an array; a null array yields an empty result instead of throwing.
        /// </summary>
        public IEnumerable<IQuickFix> GetQuickFixes(ISolution[] solutions) => solutions?.SelectMany(s => _factories.SelectMany(f => f.GetQuickFixes(s))).Sort().ToArray() ?? Array.Empty<IQuickFix>();
    }
}
