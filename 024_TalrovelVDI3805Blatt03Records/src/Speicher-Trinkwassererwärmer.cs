/*
 * Declares the storage water-heater record, code 710.08, an empty Vdi3805RecordIndexed subclass
 * whose parent is product-data record 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.08", "Speicher-Trinkwassererwärmer (710.08)", "700", true, false)]
    public class SpeicherTrinkwassererwärmer : Vdi3805RecordIndexed
    {
    }
}
