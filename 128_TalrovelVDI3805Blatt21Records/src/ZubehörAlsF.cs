/*
 * Sheet 21 record 710.07 (accessories as a function of DN, pipe and similar). Its parent is
 * returned typed as VentilGrunddaten, or null if the parent is of another type.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "710.07", "Zubehör als f(DN, Rohr usw.) (710.07)", "700", false, false)]
    public class ZubehörAlsF : Vdi3805RecordIndexed
    {
        public ZubehörAlsF(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;
    }
}
