using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt1000.Records
{
    /// <summary>
    /// VDI 3805 Blatt 1000 Satzart 700, Schlauch- oder Wickel-Dämmung
    /// </summary>
    [VdiRecord(1000, "700", "Daemmungs Grunddaten (700)", "110", true)]
    public class DaemmungsGrunddaten : Bauteildaten
    {
        /// <inheritdoc/>
        public DaemmungsGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Produktname, Typen- oder Artikelbezeichnung der Dämmung auf der Baustoffverpackung.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Produktname", false)]
        public string Produktname { get; set; }

        /// <summary>
        /// Innendurchmesser/Nennweite; Wickel- bzw. Dämmdicke bei Verwendung nicht formschlüssiger Dämmschalen.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Innendurchmesser / Nennweite", "mm", false)]
        public int? Nennweite { get; set; }

        /// <inheritdoc/>
        public override string ToString()
        {
            // A null or empty product name falls back to the base text, so a record without a name
            // still gets a label. A name made only of spaces is not empty and is returned as it
            // is.
            if (!string.IsNullOrEmpty(this.Produktname))
            {
                return this.Produktname;
            }

            // Used whenever field 4 was not filled, so lists showing these records never show a
            // blank entry.
            return base.ToString();
        }
    }
}
