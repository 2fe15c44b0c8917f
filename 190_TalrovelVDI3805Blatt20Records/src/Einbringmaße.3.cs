using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Validation;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// VDI-Satztyp 710.11.
    /// </summary>
    [VdiRecord(20, "710.11", "Einbringmaße (710.11)", "700", false, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gibt den übergeordneten Datensatz des Typs Talrovel.VDI3805.Blatt20.Records.Kenngrößen zurück.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get; }

        /// <summary>
        /// Gibt die Art der Maße zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Art der Maße.</returns>
        [VdiDisplayName(3, "Art der Maße", false)]
        [Category("Satzdaten")]
        [Description("1 = Einbringmaße; 2 = Aufstellmaße")]
        public int? ArtDerMaße { get; set; }

        /// <summary>
        /// Gibt die Länge in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Länge in Millimeter.</returns>
        [VdiDisplayName(4, "Länge", "mm", false)]
        [Category("Satzdaten")]
        public double? Länge { get; set; }

        /// <summary>
        /// Gibt die Breite in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Breite in Millimeter.</returns>
        [VdiDisplayName(5, "Breite", "mm", false)]
        [Category("Satzdaten")]
        public double? Breite { get; set; }

        /// <summary>
        /// Gibt die Höhe in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Höhe in Millimeter.</returns>
        [VdiDisplayName(6, "Höhe", "mm", false)]
        [Category("Satzdaten")]
        public double? Höhe { get; set; }

        /// <summary>
        /// Gibt die Beschreibung zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Beschreibung.</returns>
        [VdiDisplayName(7, "Beschreibung", false)]
        [Category("Satzdaten")]
        public string Beschreibung { get; set; }
    }
}
