/*
 * Maps record 710.04 of sheet 40, which describes connections, onto typed properties whose first
 * VdiDisplayName argument is the running field number that the Description texts call lfd Nr. The
 * constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.04", "Klasse (710.04)", "700")]
    public class Anschlüsse : Vdi3805RecordIndexed
    {
        public Anschlüsse(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [VdiDisplayName(3, "Anschlussbeschreibung")]
        [Category("Satzdaten")]
        [Description("1 = Zulauf")]
        public int? Anschlussbeschreibung { get; set; }

        /// <summary>
        /// Free text meant for the case where field 3, Anschlussbeschreibung, holds 99; nothing in
        /// this class checks that pairing.
        /// </summary>
        [VdiDisplayName(4, "Beschreibung Anschlussbeschreibung")]
        [Category("Satzdaten")]
        [Description("Wenn lfd Nr. 3 = 99")]
        public string BeschreibungAnschlussbeschreibung { get; set; }

        [VdiDisplayName(5, "Nennweitensystem")]
        [Category("Satzdaten")]
        [Description("'DN' bzw. 'NPS'")]
        public string Nennweitensystem { get; set; }

        /// <summary>
        /// Kept as a string so a size such as '15' stays exactly as written, read within the
        /// nominal size system of field 5.
        /// </summary>
        [VdiDisplayName(6, "Nennmaß")]
        [Category("Satzdaten")]
        [Description("z.B. '15'")]
        public string Nennmaß { get; set; }

        [VdiDisplayName(7, "Nenndrucksystem")]
        [Category("Satzdaten")]
        [Description("'ISO PN' nach ISO,")]
        public string Nenndrucksystem { get; set; }

        [VdiDisplayName(8, "Nenndruck")]
        [Category("Satzdaten")]
        [Description("0 bis 160, z.B. '16'")]
        public string Nenndruck { get; set; }
    }
}
