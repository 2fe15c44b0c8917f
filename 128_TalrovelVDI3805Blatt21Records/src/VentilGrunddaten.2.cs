using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

// ReSharper disable All

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class VentilGrunddaten : Bauteildaten
    {
        public VentilGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }
}
