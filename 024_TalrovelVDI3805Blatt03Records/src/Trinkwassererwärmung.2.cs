/*
 * Declares the hot-water heating record, code 710.07; its parent is product-data record 700, and
 * all behaviour comes from Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.07", "Trinkwassererwärmung (710.07)", "700", true, false)]
    public class Trinkwassererwärmung : Vdi3805RecordIndexed
    {
    }
}
