/*
 * Derives from Blatt01's Bauteildaten, not Vdi3805RecordIndexed; it is numbered 700, which the 710
 * records name, and its attribute names 110.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "700", "Produktdaten (700)", "110", true, false)]
    public class Produktdaten : Bauteildaten
    {
    }
}
