/*
 * Holds the root model for sheet 38 and reports the names of its drain systems through the
 * BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt38
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt38Daten : BlattDaten
    {
        public AblaufSystemDaten[] AblaufSysteme { get; set; }

        /// <summary>
        /// Returns a new list in array order on each read. AblaufSysteme must be non-null.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => AblaufSysteme.Select(s => s.Bezeichnung).ToList();
    }
}
