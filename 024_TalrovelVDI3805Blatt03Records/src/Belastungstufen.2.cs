/*
 * Declares the load-stage record Belastungstufen, code 710.02, under product-data record 700,
 * adding no members.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.02", "Belastungstufen (710.02)", "700", true, false)]
    public class Belastungstufen : Vdi3805RecordIndexed
    {
    }
}
