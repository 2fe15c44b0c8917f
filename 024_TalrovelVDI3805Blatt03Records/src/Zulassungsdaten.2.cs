/*
 * Declares the approval-data record, code 710.03, with product-data record 700 as its parent and
 * an empty body.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.03", "Zulassungsdaten (710.03)", "700", true, false)]
    public class Zulassungsdaten : Vdi3805RecordIndexed
    {
    }
}
