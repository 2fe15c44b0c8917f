/*
 * Holds the root model for sheet 32. It lists the distributor systems and reports their names
 * through the BlattDaten contract.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt32
{
    using System.Collections.Generic;
    using System.Linq;

    public class Blatt32Daten : BlattDaten
    {
        public VerteilerSystemDaten[] VerteilerSysteme { get; set; }

        /// <summary>
        /// Builds a fresh list of system names each time it is read. VerteilerSysteme must be
        /// non-null at that point.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => VerteilerSysteme.Select(s => s.Bezeichnung).ToList();
    }
}
