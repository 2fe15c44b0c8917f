namespace Talrovel.Common.Services.Contracts.Analyse
{
    /// <summary>
    /// Soll Regel für Analysen darstellen
    /// </summary>
    public interface IAnalyseRegel
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }

        /// <summary>
        /// Diese Methode führt die Prüfung aus.
        /// </summary>
        RohrnetzAnalyseResult Execute();

        /// <summary>
        /// Gets a value indicating whether this <see cref="AnalyseRegel" /> can execute.
        /// </summary>
        /// <value><c>true</c> if this <see cref="AnalyseRegel" /> can execute; otherwise, <c>false</c>.</value>
        bool CanExecute { get; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        string Category { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }
    }
}
