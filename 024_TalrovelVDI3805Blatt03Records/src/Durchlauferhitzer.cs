/*
 * Memberless indexed record numbered 710.09, between 710.08 and 710.10, whose attribute also names
 * record 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.09", "Durchlauferhitzer (710.09)", "700", true, false)]
    public class Durchlauferhitzer : Vdi3805RecordIndexed
    {
    }
}
