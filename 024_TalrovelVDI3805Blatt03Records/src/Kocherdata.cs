/*
 * Declares the base-data record, code 710.01, under record 700; the fuel record 710.11 names it as
 * its parent.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.01", "Basisidaten (710.01)", "700", true, false)]
    public class Basisdaten : Vdi3805RecordIndexed
    {
    }
}
