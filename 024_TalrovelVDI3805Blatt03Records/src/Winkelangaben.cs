/*
 * Declares the installation-dimensions record Einbringmaße, code 710.10, under product-data record
 * 700, with an empty body.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.10", "Einbringmaße (710.10)", "700", true, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
    }
}
