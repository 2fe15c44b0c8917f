/*
 * Memberless indexed record numbered 710.14, the highest number in this set, with 700 named in its
 * attribute.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.14", "Wohnungsübergabestationen (710.14)", "700", true, false)]
    public class Wohnungsübergabestationen : Vdi3805RecordIndexed
    {
    }
}
