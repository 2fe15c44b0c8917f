/*
 * Memberless indexed record numbered 710.07, whose attribute names 700, the number that
 * Produktdaten carries.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.07", "Trinkwassererwärmung (710.07)", "700", true, false)]
    public class Trinkwassererwärmung : Vdi3805RecordIndexed
    {
    }
}
