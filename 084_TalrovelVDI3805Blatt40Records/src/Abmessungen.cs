/*
 * Describes one set of dimensions for a Blatt 40 product as a Vdi3805RecordIndexed record. The
 * base constructor does all the work, and the properties only carry the field values in the order
 * set by their VdiDisplayName numbers 3 to 8.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.11", "Abmessungen (710.11)", "700", false)]
    public class Abmessungen : Vdi3805RecordIndexed
    {
        #region Constructors

        public Abmessungen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors
        #region Properties

        [Category("Satzdaten"),
        VdiDisplayName(3, "Art der Maße"),
        Description("1 = Einbringmaße, 2 = Aufstellmaße, 3 = Kippmaß (nur Höhe), 4 = Installationsmaße")]
        public int? ArtDerMaße { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(4, "Länge", "mm")]
        public double? Länge { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(5, "Breite", "mm")]
        public double? Breite { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(6, "Höhe", "mm")]
        public double? Höhe { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(7, "Masse (netto)", "kg")]
        public double? Masse { get; set; }

        [Category("Satzdaten"),
        VdiDisplayName(8, "Beschreibung")]
        public string Beschreibung { get; set; }

        #endregion Properties
    }
}
