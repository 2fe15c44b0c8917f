/*
 * Declares the apartment transfer station record, code 710.14, with product-data record 700 as its
 * parent and no members of its own.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.14", "Wohnungsübergabestationen (710.14)", "700", true, false)]
    public class Wohnungsübergabestationen : Vdi3805RecordIndexed
    {
    }
}
