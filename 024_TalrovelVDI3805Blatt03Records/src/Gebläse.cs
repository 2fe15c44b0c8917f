/*
 * Memberless indexed record numbered 710.06; like the other 710 records, its attribute also names
 * record 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.06", "Gebläse (710.06)", "700", true, false)]
    public class Gebläse : Vdi3805RecordIndexed
    {
    }
}
