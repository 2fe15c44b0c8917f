/*
 * Keeps quick fix creators keyed by the solution identifiers in each type's ApplyQuickfixTo
 * attributes, and builds fixes on request. It looks up the solution's entries, runs each creator,
 * initialises the new fix with the solution, drops failures and sorts by SortId. Creators run
 * again on every request, so each call yields new objects whenever the creator makes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.QuickFixes.Implementation
{
    public class QuickFixFactory : IQuickFixFactory
    {
        /// <summary>
        /// Per solution id, registrations in order, with at most one per quick fix type.
        /// </summary>
        private readonly Dictionary<string, List<QuickFixRegistrationInfo>> _registeredQuickFixes = new Dictionary<string, List<QuickFixRegistrationInfo>>();


        public IEnumerable<IQuickFix> GetQuickFixes(ISolution solution)
        {
            IQuickFix[] providedQuickFixes = Array.Empty<IQuickFix>();

            List<QuickFixRegistrationInfo> quickFixInfos = TryGetQuickFixInfos(solution.Id);

            if (quickFixInfos.Any())
            {
                // Creators that throw give null, which is filtered out before sorting.
                providedQuickFixes = quickFixInfos.Select(f => TryCreateQuickFix(f, solution)).Where(qf => qf != null).Sort().ToArray();
            }

            return providedQuickFixes.Where(q => q != null).Sort().ToArray();
        }

        /// <summary>
        /// Lazy: fixes from all solutions are merged and sorted together, and each enumeration runs
        /// the creators again; a null array throws.
        /// </summary>
        public IEnumerable<IQuickFix> GetQuickFixes(ISolution[] solution) => solution.SelectMany(GetQuickFixes).Sort();


        public void RegisterQuickFixCreator(Type quickFixType, Func<IQuickFix> quickFixCreator)
        {
            // A type without the attribute registers nothing; one creator is shared by every
            // solution id the type lists.
            foreach (ApplyQuickfixToAttribute attribute in quickFixType.GetCustomAttributes<ApplyQuickfixToAttribute>().ToArray())
            {
                string solutionId = attribute.SolutionId;

                if (!_registeredQuickFixes.TryGetValue(solutionId, out List<QuickFixRegistrationInfo> quickFixInfos))
                {
                    quickFixInfos = new List<QuickFixRegistrationInfo>();
                    _registeredQuickFixes.Add(solutionId, quickFixInfos);
                }

                // Repeat registrations of the same type for an id are ignored, so the first
                // creator wins.
                if (quickFixInfos.All(i => i.QuickFixType != quickFixType))
                {
                    quickFixInfos.Add(new QuickFixRegistrationInfo(quickFixType, quickFixCreator));
                }
            }
        }


        private IQuickFix TryCreateQuickFix(QuickFixRegistrationInfo info, ISolution solution)
        {
            IQuickFix quickFix = null;

            try
            {
                quickFix = info.QuickFixCreator();
                quickFix.Initialize(solution);
            }
            catch (Exception)
            {
                quickFix = null;
            }

            return quickFix;
        }

        private List<QuickFixRegistrationInfo> TryGetQuickFixInfos(string type)
        {
            // Returns a new list, so callers never change the registry; an unknown id gives an
            // empty list.
            var result = new List<QuickFixRegistrationInfo>();

            foreach (KeyValuePair<string, List<QuickFixRegistrationInfo>> item in _registeredQuickFixes)
            {
                if (item.Key == type)
                {
                    foreach (QuickFixRegistrationInfo info in item.Value)
                    {
                        if (result.All(ri => ri.QuickFixType != info.QuickFixType))
                        {
                            result.Add(info);
                        }
                    }
                }
            }

            return result;
        }


        #region Subclasses

        private class QuickFixRegistrationInfo
        {
            public QuickFixRegistrationInfo(Type quickFixType, Func<IQuickFix> quickFixCreator)
            {
                QuickFixType = quickFixType;
                QuickFixCreator = quickFixCreator;
            }


            public Func<IQuickFix> QuickFixCreator { get; }

            public Type QuickFixType { get; }


            public override string ToString() => QuickFixType.Name;
        }

        #endregion
    }
}
