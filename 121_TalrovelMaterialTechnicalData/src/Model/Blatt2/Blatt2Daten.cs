/*
 * Holds the root model for sheet 2 and exposes the names of its fitting systems through the shared
 * BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt2
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt2Daten : BlattDaten
    {
        public HzArmaturenDaten[] ArmaturenDaten { get; set; }

        /// <summary>
        /// Each read builds a new list of the system names, in array order. ArmaturenDaten must be
        /// set and hold no null entries, because Select is called on it directly.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => ArmaturenDaten.Select(s => s.Bezeichnung).ToList();
    }
}
