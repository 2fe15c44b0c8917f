/*
 * Holds the root model for sheet 44 and reports the names of its dwelling station systems through
 * the BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt44
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt44Daten : BlattDaten
    {
        public WohnungsStationSystemDaten[] WohnungsStationSysteme { get; set; }

        /// <summary>
        /// Each read projects WohnungsStationSysteme into a new list. The array must be non-null.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => WohnungsStationSysteme.Select(s => s.Bezeichnung).ToList();
    }
}
