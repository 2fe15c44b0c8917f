/*
 * Declares the fuel record, code 710.11; unlike the other 710 records here, its parent is base
 * data 710.01, not 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01.Base;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.11", "Brennstoff (710.11)", "710.01", true, false)]
    public class Brennstoff : Vdi3805RecordIndexed
    {
    }
}
