/*
 * Waschtisch is a record type with key "710.01" under reference "700", not unique. Its five
 * nullable int fields, 3 to 7, hold a basin type code from 1 to 8, a tap-hole and overflow
 * variant, and three 0/1 flags for features.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.01", "Waschtisch (710.01)", "700", unique: false)]
    public class Waschtisch : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The constructor passes everything to the base and sets nothing itself, so new fields
        /// need only a property with matching attributes here.
        /// </summary>
        public Waschtisch(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Waschtischtyp"), Description("1= Waschtisch; 2= Möbelwaschtisch; 3= Halbeinbauwaschbecken; 4= Unterbau; 5= Einbau; 6= Aufsatz; 7= Eckwaschtisch; 8= Friseurwaschbecken")]
        public int? Waschtischtyp { get; set; }

        /// <summary>
        /// The codes match Bidet.BauvarianteWaschtisch. The Description here runs "Unbesetzt"
        /// straight after the semicolon, but it is the same list.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Bauvariante Waschtisch"), Description("1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf;Unbesetzt, falls nicht zutreffend")]
        public int? BauvarianteWaschtisch { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Waschtisch Unterfahrbar"), Description("0 = nein; 1 = ja")]
        public int? WaschtischUnterfahrbar { get; set; }

        /// <summary>
        /// This flag and the next one are 0/1 fields for integrated accessories. Null means not
        /// given.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Mit integrierten Seifenspender"), Description("0 = nein; 1 = ja")]
        public int? MitIntegriertenSeifenspender { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Mit integrierten Handtuchpapier Einwurf"), Description("0 = nein; 1 = ja")]
        public int? MitIntegriertenHandtuchpapierEinwurf { get; set; }
    }
}
