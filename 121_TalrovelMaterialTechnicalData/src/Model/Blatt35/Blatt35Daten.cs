/*
 * Holds the root model for sheet 35 and reports the names of its systems through the BlattDaten
 * contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt35
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt35Daten : BlattDaten
    {
        public Blatt35SystemDaten[] Blatt35SystemDaten { get; set; }

        /// <summary>
        /// Each read projects Blatt35SystemDaten into a new list of names. The array must be set,
        /// and each element must be non-null.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => Blatt35SystemDaten.Select(s => s.Bezeichnung).ToList();
    }
}
