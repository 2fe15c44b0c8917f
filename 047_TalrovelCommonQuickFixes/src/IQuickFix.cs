/*
 * Contracts for quick fixes: a factory turns solutions into commands, and a composition is itself
 * a factory, so it can stand anywhere a single factory does.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.QuickFixes
{
    public interface IQuickFixComposition : IQuickFixFactory
    {

        IReadOnlyCollection<IQuickFixFactory> Factories { get; }

        void AddFactory(IQuickFixFactory quickFixFactory);

        void RemoveFactory(IQuickFixFactory quickFixFactory);
    }

    public interface IQuickFixFactory
    {
        IEnumerable<IQuickFix> GetQuickFixes(ISolution solution);

        IEnumerable<IQuickFix> GetQuickFixes(ISolution[] solution);
    }

    /// <summary>
    /// Represents a quickfix that can be applied on a control.
    /// </summary>
    public interface IQuickFix : ICommand
    {
        /// <summary>
        /// Gets the description of the suggestion.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        string Description { get; }

        /// <summary>
        /// Gets the suggested solution to the error.
        /// </summary>
        /// <value>
        /// The associated instance of Solution.
        /// </value>
        ISolution Solution { get; }

        /// <summary>
        /// Gets the suggestion.
        /// </summary>
        /// <value>
        /// The suggestion.
        /// </value>
        string Text { get; }

        /// <summary>
        /// Ascending sort key for every sorted result; the base class starts it at 1.
        /// </summary>
        int SortId { get; set; }

        /// <summary>
        /// True when the fix's type marks itself as the default for this Solution's id.
        /// </summary>
        bool IsDefaultQuickFix { get; }

        bool HasProblemBeenSolved { get; }

        /// <summary>
        /// The factory calls it once, straight after creating the fix and before returning it.
        /// </summary>
        void Initialize(ISolution solution);
    }
}
