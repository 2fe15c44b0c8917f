/*
 * Base class for quick fixes: the factory creates an instance, then Initialize stores the solution
 * and sets the default flag from the type's attributes. After that, subclasses read solution
 * parameters and raise CanExecuteChanged when their state changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.QuickFixes.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.QuickFixes.Implementation
{
    public abstract class QuickFix : IQuickFix
    {
        /// <summary>
        /// Every fix starts at sort key 1 unless a subclass or caller changes it.
        /// </summary>
        protected QuickFix() => SortId = 1;

        public virtual string Text => Resources.QuickFix_Beheben;

        public bool IsDefaultQuickFix { get; private set; }

        public bool HasProblemBeenSolved { get; protected set; }

        public virtual bool CanExecute(object parameter) => true;

        public abstract void Execute(object parameter);

        public abstract string Description { get; }


        public ISolution Solution { get; private set; }

        public int SortId { get; set; }

        public event EventHandler CanExecuteChanged;

        public virtual void Initialize(ISolution solution)
        {
            Solution = solution;
            SetDefaultFromSolution(solution);
        }


        /// <summary>
        /// Null when there is no solution or no match; SingleOrDefault throws if the id occurs
        /// twice, so use GetSolutionParameters for repeated ids.
        /// </summary>
        protected string GetSolutionParameter(string id) => Solution?.Parameters.SingleOrDefault(p => p.Id == id)?.Value;

        protected IEnumerable<string> GetSolutionParameters(string id) => Solution?.Parameters.Where(p => p.Id == id).Select(p => p.Value) ?? Array.Empty<string>();

        protected void OnCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private void SetDefaultFromSolution(ISolution solution)
        {
            // The fix is the default when any attribute flagged IsDefault names this
            // solution; flagged for A, solution A gives true and B false.
            ApplyQuickfixToAttribute defaultAttribute = GetType().GetCustomAttributes(typeof(ApplyQuickfixToAttribute), true).OfType<ApplyQuickfixToAttribute>().FirstOrDefault(attribute => attribute.IsDefault && solution.Id == attribute.SolutionId);
            IsDefaultQuickFix = defaultAttribute != null && solution.Id == defaultAttribute.SolutionId;
        }
    }
}
