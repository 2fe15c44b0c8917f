/*
 * Extends the shared TGA-Nummer record, type 800 with 110, for sheet 45 by adding a link to a
 * Waschtisch record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt45.Records;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// TGA-Nummer (800)
    /// </summary>
    [VdiRecord(45, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt45TgaNummer : TgaNummer
    {
        public Blatt45TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }
        #region Properties

        /// <summary>
        /// Computed from the record's data each time it is read; Browsable(false) keeps it out of
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public int? Waschtisch_Index => GetRecordIndex(53, 5);

        /// <summary>
        /// Uses the index above to fetch the Waschtisch of type 710.01 from Produktelementdaten,
        /// again on every read.
        /// </summary>
        [Browsable(false)]
        public Waschtisch? Waschtisch => GetIndexedRecord<Waschtisch>(Produktelementdaten, Waschtisch_Index, "710.01");
    }
    #endregion
}
