/*
 * Declares the instantaneous heater record, code 710.09, under product-data record 700; its body
 * is empty.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.09", "Durchlauferhitzer (710.09)", "700", true, false)]
    public class Durchlauferhitzer : Vdi3805RecordIndexed
    {
    }
}
