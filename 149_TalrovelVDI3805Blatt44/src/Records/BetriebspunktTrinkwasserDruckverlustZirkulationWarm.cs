using Talrovel.VDI3805.Attributes;


namespace Talrovel.VDI3805.Blatt44.Records
{
    /// <summary>
    /// Dataset class for the vdi3805 record '44.710.05'.
    /// </summary>
    [VdiRecord(44, "710.05", "Betriebspunkt Trinkwasser Druckverlust Hydraulische Daten (Trinkwasserzirkulation–Trinkwasserwarm) (710.05)", "700", false, false)]
    public class BetriebspunktTrinkwasserDruckverlustZirkulationWarm : BetriebspunktTrinkwasserDruckverlust
    {
        /// <summary>
        /// Initializes a new record from the specified string of data. The raw record string must be provided through either the 'rawData' or the 'recordInformation' parameter.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805 library that is being used to parse the file.</param>
        /// <param name="originalData">A string containing the original raw record data.</param>
        /// <param name="recordInformation">The 'VdiRecordInformation' (which was used to initiate this record) that contains the original raw data.</param>
        public BetriebspunktTrinkwasserDruckverlustZirkulationWarm(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }
}
