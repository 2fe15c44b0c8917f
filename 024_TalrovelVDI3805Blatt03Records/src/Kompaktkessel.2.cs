/*
 * Declares the compact boiler record, code 710.04, as an empty Vdi3805RecordIndexed subclass under
 * product-data record 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.04", "Kompaktkessel (710.04)", "700", true, false)]
    public class Kompaktkessel : Vdi3805RecordIndexed
    {
    }
}
