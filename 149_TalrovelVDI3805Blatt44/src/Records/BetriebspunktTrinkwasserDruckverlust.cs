using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;


namespace Talrovel.VDI3805.Blatt44.Records
{
    /// <summary>
    /// Dataset class for the vdi3805 record '44.710'.
    /// </summary>
    public abstract class BetriebspunktTrinkwasserDruckverlust : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new record from the specified string of data. The raw record string must be provided through either the 'rawData' or the 'recordInformation' parameter.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805 library that is being used to parse the file.</param>
        /// <param name="originalData">A string containing the original raw record data.</param>
        /// <param name="recordInformation">The 'VdiRecordInformation' (which was used to initiate this record) that contains the original raw data.</param>
        protected BetriebspunktTrinkwasserDruckverlust(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Gets the parent record.
        /// </summary>
        [Browsable(false)]
        public WohnungsUebergabeStationGrunddaten ParentRecord => base.ParentRecord as WohnungsUebergabeStationGrunddaten;

        #region DatasetValues

        /// <summary>
        /// 'Druckverlust' spezifiziert den Druckverlust in hPa.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Druckverlust", "hPa", false)]
        public double Druckverlust { get; set; }

        /// <summary>
        /// 'Massenstrom' spezifiziert den Massenstrom in kg/h.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Massenstrom", "kg/h", false)]
        public double Massenstrom { get; set; }

        #endregion

    }
}
