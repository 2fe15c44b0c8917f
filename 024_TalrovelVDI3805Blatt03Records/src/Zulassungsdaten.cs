/*
 * Memberless indexed record numbered 710.03; its attribute repeats that number in its display
 * text, "Zulassungsdaten (710.03)".
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.03", "Zulassungsdaten (710.03)", "700", true, false)]
    public class Zulassungsdaten : Vdi3805RecordIndexed
    {
    }
}
