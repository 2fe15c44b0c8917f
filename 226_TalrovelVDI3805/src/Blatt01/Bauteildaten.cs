using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Satzart 700, Produktelementdaten, under the Produkthauptgruppe II. Each sheet derives its
    /// own 700 record from this class and adds its fields from position 4 on.
    /// </summary>
    public class Bauteildaten : Vdi3805RecordSorted
    {
        public Bauteildaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new ProduktHauptgruppeII ParentRecord => base.ParentRecord as ProduktHauptgruppeII;
    }
}
