/*
 * Bidet is a record type with key "710.07" under reference "700", not unique. It holds three coded
 * nullable int fields, numbered 3 to 5, whose allowed values appear in their Descriptions.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.07", "Bidet (710.07)", "700", unique: false)]
    public class Bidet : Vdi3805RecordIndexed
    {

        public Bidet(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The code list 1 to 4 is the same one used by the Waschtisch field of the same name.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Bauvariante Waschtisch"), Description("1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf")]
        public int? BauvarianteWaschtisch { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Befestigung"), Description("1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend")]
        public int? Befestigung { get; set; }

        /// <summary>
        /// This field is a 0/1 flag, and null means unset.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Sitzring"), Description("0 = nein; 1 = ja")]
        public int? Sitzring { get; set; }
    }
}
