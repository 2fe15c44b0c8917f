/*
 * Memberless indexed record numbered 710.02, the lowest after Basisdaten's 710.01, whose attribute
 * also names 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.02", "Belastungstufen (710.02)", "700", true, false)]
    public class Belastungstufen : Vdi3805RecordIndexed
    {
    }
}
