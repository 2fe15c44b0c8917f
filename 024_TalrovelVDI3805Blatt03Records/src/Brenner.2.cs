/*
 * Declares the burner record, code 710.05, as an empty Vdi3805RecordIndexed subclass under
 * product-data record 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.05", "Brenner (710.05)", "700", true, false)]
    public class Brenner : Vdi3805RecordIndexed
    {
    }
}
