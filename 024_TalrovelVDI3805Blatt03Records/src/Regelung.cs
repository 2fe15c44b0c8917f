/*
 * Memberless indexed record numbered 710.12; its attribute carries the same 3, 700, true and false
 * as the other 710 records.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.12", "Regelung (710.12)", "700", true, false)]
    public class Regelung : Vdi3805RecordIndexed
    {
    }
}
