using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Satzart 110, Produkthauptgruppe II, under the Produkthauptgruppe I. It carries the same
    /// fields as its parent, so sheets can read Produktbezeichnung from either.
    /// </summary>
    [VdiRecord(1, "110", "Produkthauptgruppe II (110)", "100", true, false)]
    public class ProduktHauptgruppeII : ProduktHauptgruppeI
    {
        public ProduktHauptgruppeII(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new ProduktHauptgruppeI ParentRecord => base.ParentRecord as ProduktHauptgruppeI;
    }
}
