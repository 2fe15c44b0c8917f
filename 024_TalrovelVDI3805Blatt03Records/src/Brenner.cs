/*
 * Adds no members to Vdi3805RecordIndexed; its attribute gives it number 710.05 and also names
 * 700.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    [VdiRecord(3, "710.05", "Brenner (710.05)", "700", true, false)]
    public class Brenner : Vdi3805RecordIndexed
    {
    }
}
