/*
 * Holds the root model for sheet 43 and reports the names of its pressure maintenance systems
 * through the BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt43
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt43Daten : BlattDaten
    {
        public DruckhalteEinrichtungSystemDaten[] DruckhalteeinrichtungSystemDaten { get; set; }

        /// <summary>
        /// Builds a fresh name list on each read. DruckhalteeinrichtungSystemDaten must be set and
        /// contain no null systems.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => DruckhalteeinrichtungSystemDaten.Select(s => s.Bezeichnung).ToList();
    }
}
