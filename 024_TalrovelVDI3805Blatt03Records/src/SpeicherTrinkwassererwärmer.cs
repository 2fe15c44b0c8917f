/*
 * Memberless indexed record numbered 710.08; its behaviour comes only from Vdi3805RecordIndexed
 * and its attribute.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.08", "Speicher-Trinkwassererwärmer (710.08)", "700", true, false)]
    public class SpeicherTrinkwassererwärmer : Vdi3805RecordIndexed
    {
    }
}
