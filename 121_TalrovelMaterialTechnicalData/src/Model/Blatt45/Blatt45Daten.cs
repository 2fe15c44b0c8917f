/*
 * Holds the root model for sheet 45 and reports the names of its sanitary object systems through
 * the BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt45
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt45Daten : BlattDaten
    {
        public SanitärObjekteSystemDaten[] SanitärObjektSysteme { get; set; }

        /// <summary>
        /// Builds a new list of names on each read. SanitärObjektSysteme must be set, with no null
        /// entries.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => SanitärObjektSysteme.Select(s => s.Bezeichnung).ToList();
    }
}
