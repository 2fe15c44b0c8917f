/*
 * Holds the result of an analysis rule's Execute as a replaceable array of result items.
 */
namespace Talrovel.Common.Services.Contracts.Analyse
{
    /// <summary>
    /// Ergebnis einer Rohrnetzanalyse.
    /// Die Analyse wird nur in einem Analytischen Diagramm angezeigt.
    /// </summary>
    public class RohrnetzAnalyseResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RohrnetzAnalyseResult"/> class.
        /// </summary>
        public RohrnetzAnalyseResult()
        {
            // Starts with an empty array, so a new result has no items instead of a null Items.
            // The setter can still replace the array.
            Items = new AnalyseErgebnisItem[0];
        }

        /// <summary>
        /// Das Ergebnis der Rohrnetzanalyse.
        /// </summary>
        public AnalyseErgebnisItem[] Items { get; set; }
    }
}
