/*
 * Holds the root model for sheet 40. It keeps the separator systems and reports their names
 * through the BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt40
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt40Daten : BlattDaten
    {
        public AbscheideranlagenSystemDaten[] AbscheideranlagenSystemDaten { get; set; }

        /// <summary>
        /// Each read builds a new list of names. AbscheideranlagenSystemDaten and every element of
        /// it must be non-null.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => AbscheideranlagenSystemDaten.Select(s => s.Bezeichnung).ToList();
    }
}
