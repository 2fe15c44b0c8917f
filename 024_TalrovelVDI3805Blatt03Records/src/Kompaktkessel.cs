/*
 * Memberless indexed record numbered 710.04; its attribute gives 700, Produktdaten's number, as
 * its fourth argument.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.04", "Kompaktkessel (710.04)", "700", true, false)]
    public class Kompaktkessel : Vdi3805RecordIndexed
    {
    }
}
