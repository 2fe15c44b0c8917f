/*
 * Memberless indexed record numbered 710.10; its attribute names 700, like every 710 record except
 * Brennstoff.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.10", "Einbringmaße (710.10)", "700", true, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
    }
}
