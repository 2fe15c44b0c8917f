/*
 * Stands for a record whose line has no known structure. Data returns the line unchanged, and
 * ToString names it by its Satzart through a resource format string.
 */
using Talrovel.VDI3805.Properties;

namespace Talrovel.VDI3805.Records
{
    public class UnknownRecord : Vdi3805Record
    {
        public UnknownRecord(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        public string Data => OriginalData;

        public override string ToString()
        {
            return string.Format(Resources.UnknownRecord_ToString_Unbekannter_Datensatz, Satzart);
        }
    }
}
