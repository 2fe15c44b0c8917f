using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt44.Records
{
    /// <summary>
    /// Dataset class for the vdi3805 record '44.800'.
    /// </summary>
    [VdiRecord(44, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt44TgaNummer : TgaNummer
    {
        /// <summary>
        /// Initializes a new record from the specified string of data. The raw record string must be provided through either the 'rawData' or the 'recordInformation' parameter.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805 library that is being used to parse the file.</param>
        /// <param name="originalData">A string containing the original raw record data.</param>
        /// <param name="recordInformation">The 'VdiRecordInformation' (which was used to initiate this record) that contains the original raw data.</param>
        public Blatt44TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }
}
