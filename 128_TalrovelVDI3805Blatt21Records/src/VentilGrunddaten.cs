/*
 * Declares record 700 of sheet 21, placed under record 110 and built entirely by the Bauteildaten
 * constructor; the 710.xx records use it as their parent.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "700", "Produktelementdaten (700)", "110", true, false)]
    public class VentilGrunddaten : Bauteildaten
    {
        public VentilGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }
}
