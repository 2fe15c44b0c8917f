/*
 * Models the eight variant-kind records, two under each Produktvariante A to D; the parent Satzart
 * in each VdiRecord attribute matches the pair, e.g. 350 and 360 sit under 300.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt01
{
    /// <summary>
    /// Satzarten 250/260, 350/360, 450/460 and 550/560: the two kinds of variant under each
    /// Produktvariante A to D. They carry the fields of a Produktvariante.
    /// </summary>
    [VdiRecord(1, "250", "Variantenart A1 (250)", "200", false, false)]
    [VdiRecord(1, "260", "Variantenart A2 (260)", "200", false, false)]
    [VdiRecord(1, "350", "Variantenart B1 (350)", "300", false, false)]
    [VdiRecord(1, "360", "Variantenart B2 (360)", "300", false, false)]
    [VdiRecord(1, "450", "Variantenart C1 (450)", "400", false, false)]
    [VdiRecord(1, "460", "Variantenart C2 (460)", "400", false, false)]
    [VdiRecord(1, "550", "Variantenart D1 (550)", "500", false, false)]
    [VdiRecord(1, "560", "Variantenart D2 (560)", "500", false, false)]
    public class Variantenart : Produktvariante
    {
        public Variantenart(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Narrows the inherited parent to Produktvariante; the as-cast gives null when the parent
        /// is missing or of another type, so callers must check for null before using it.
        /// </summary>
        [Browsable(false)]
        public new Produktvariante ParentRecord => base.ParentRecord as Produktvariante;
    }
}
