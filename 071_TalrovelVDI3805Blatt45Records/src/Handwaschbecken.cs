/*
 * Handwaschbecken is a record type with key "710.02" under reference "700", not unique. It holds
 * two coded nullable int fields, 3 and 4.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.02", "Handwaschbecken (710.02)", "700", unique: false)]
    public class Handwaschbecken : Vdi3805RecordIndexed
    {

        public Handwaschbecken(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Handwaschbeckentyp"), Description("1= Handwaschbecken; 2= Eckhandwaschbecken; 3= Aufsatz; Unbesetzt, falls nicht zutreffend")]
        public int? Handwaschbeckentyp { get; set; }

        /// <summary>
        /// The allowed codes 1 to 4 match those of Waschtisch.BauvarianteWaschtisch. Null stands
        /// for "not applicable".
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Bauvariante Handwaschbecken"), Description("1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf; Unbesetzt, falls nicht zutreffend")]
        public int? BauvarianteHandwaschbecken { get; set; }
    }
}
