/*
 * Declares product-data record 700, the parent of the 710 records here except fuel, on
 * Bauteildaten under record 110.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt01.Base;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "700", "Produktdaten (700)", "110", true, false)]
    public class Produktdaten : Bauteildaten
    {
    }
}
