/*
 * Extends the sheet 01 TGA number record with a lookup of its Ablaufdaten record. An index read
 * from the record, together with the 710.01 key, selects that record from the Produktelementdaten
 * member.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Blatt38TgaNummer: Blatt01.TgaNummer
    {
#pragma warning restore 1591
        #region Constructors

        public Blatt38TgaNummer(
            Vdi3805Library vdi3805Library,
            string originalData,
            VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion

        #region RecordTypes

        #endregion

        #region Properties

        [Browsable(false)]
        public int? Ablaufdaten_Index
        {
            get { return GetRecordIndex(53, 5); }
        }

        [Browsable(false)]
        public Ablaufdaten Ablaufdaten
        {
            // Both the index and the record are recomputed on every read. Nothing is cached, so a
            // lookup runs each time Ablaufdaten is accessed.
            get { return GetIndexedRecord<Ablaufdaten>(Produktelementdaten, Ablaufdaten_Index, "710.01"); }
        }

        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
