/*
 * Holds a named array of result items together with an Update flag. The name and items are fixed
 * by the constructor; only Update can change later.
 */
namespace Talrovel.Common.Services.Contracts.Analyse
{
    public class AnalyticalResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyticalResult"/> class.
        /// </summary>
        /// <param name="name">Der Name der Analyse</param>
        /// <param name="items">Die Ergebnisliste in Form von SysObjInfoId und einer HexCode-Farbcodierung</param>
        /// <param name="update">True -> Im Ergebnis wird diese Analyse ausgewertet</param>                            
        public AnalyticalResult(string name, AnalyseErgebnisItem[] items, bool update)
        {
            Name = name;
            // The array reference is kept as passed, so changes made to its items elsewhere, such
            // as color assignments, show up in this result.
            Items = items;
            Update = update;
        }

        /// <summary>
        /// Der Name der Analyse
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Die Ergebnisliste in Form von SysObjInfoId und einer HexCode-Farbcodierung
        /// </summary>
        public AnalyseErgebnisItem[] Items { get; }

        /// <summary>
        /// Bei True wird diese Analyse im aktuellen Analyseergebnis ausgewertet.
        /// </summary>
        public bool Update { get; set; }
    }
}
