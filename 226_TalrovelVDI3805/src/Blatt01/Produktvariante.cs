/*
 * Models the accessory record and the four Produktvariante records with one class, told apart only
 * by their Satzart; each reads a Bezeichnung from position 4 and shows it as its text.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Satzarten 160 (Zubehör) and 200, 300, 400, 500 (Produktvariante A to D), all under the
    /// Produkthauptgruppe II; the TGA number picks them by Satzart and Index.
    /// </summary>
    [VdiRecord(1, "160", "Zubehör (160)", "110", false, false)]
    [VdiRecord(1, "200", "Produktvariante A (200)", "110", false, false)]
    [VdiRecord(1, "300", "Produktvariante B (300)", "110", false, false)]
    [VdiRecord(1, "400", "Produktvariante C (400)", "110", false, false)]
    [VdiRecord(1, "500", "Produktvariante D (500)", "110", false, false)]
    public class Produktvariante : Vdi3805RecordSorted
    {
        public Produktvariante(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Position 4 holds the Bezeichnung for all five Satzarten listed above, and Variantenart
        /// inherits the same field.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bezeichnung", true)]
        public string Bezeichnung { get; set; }

        public override string ToString()
        {
            // A null or empty Bezeichnung yields the base text instead of an empty entry.
            if (!string.IsNullOrEmpty(Bezeichnung))
                return Bezeichnung;
            return base.ToString();
        }
    }
}
