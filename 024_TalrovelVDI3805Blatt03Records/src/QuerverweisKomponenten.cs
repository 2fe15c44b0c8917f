/*
 * Memberless indexed record numbered 710.13; all its behaviour is inherited from
 * Vdi3805RecordIndexed and set by its attribute.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.13", "Querverweis Komponenten (710.13)", "700", true, false)]
    public class QuerverweisKomponenten : Vdi3805RecordIndexed
    {
    }
}
