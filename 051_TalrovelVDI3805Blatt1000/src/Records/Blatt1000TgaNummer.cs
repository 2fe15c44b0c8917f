using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt1000.Records
{
    /// <summary>
    /// VDI 3805 Blatt 1000 Satzart 800, TGA-Nummer, Eindeutige TGA-Anlagenkennzeichnungsnummer (nach VDI 3814)
    /// </summary>
    [VdiRecord(1000, "800", "TGA-Nummer (800)", "110", true)]
    public class Blatt1000TgaNummer : TgaNummer
    {
        /// <inheritdoc />
        public Blatt1000TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }
}
