/*
 * Memberless indexed record numbered 710.01; Brennstoff's attribute names this number where the
 * other 710 records name 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.01", "Basisidaten (710.01)", "700", true, false)]
    public class Basisdaten : Vdi3805RecordIndexed
    {
    }
}
