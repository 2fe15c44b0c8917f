/*
 * Models the Satzart 100 record, whose one field, the Produktbezeichnung at position 4, also
 * serves as its display text.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Satzart 100, Produkthauptgruppe I, under the Vorlaufdatensatz.
    /// </summary>
    [VdiRecord(1, "100", "Produkthauptgruppe I (100)", "010", true, false)]
    public class ProduktHauptgruppeI : Vdi3805RecordSorted
    {
        public ProduktHauptgruppeI(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Produktbezeichnung", true)]
        public string Produktbezeichnung { get; set; }

        public override string ToString()
        {
            // An empty or missing Produktbezeichnung falls back to the base text, so a record read
            // without that field still shows something; ProduktHauptgruppeII inherits this rule.
            if (!string.IsNullOrEmpty(Produktbezeichnung))
                return Produktbezeichnung;
            return base.ToString();
        }
    }
}
