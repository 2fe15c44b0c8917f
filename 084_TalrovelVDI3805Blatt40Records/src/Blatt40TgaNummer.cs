/*
 * Extends the Blatt01 TGA number record with indexes to three Blatt 40 component records, and with
 * getters that resolve those indexes. Each *_Index getter reads a raw index from this record. The
 * matching typed getter passes that index, the Produktelementdaten source and a record type string
 * to GetIndexedRecord.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "800", "TGA-Nummer (800)", "110", true)]
    public class Blatt40TgaNummer : Talrovel.VDI3805.Blatt01.TgaNummer
    {
        public Blatt40TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation) { }

        #region Properties

        [Browsable(false)]
        public int? Fettabscheider_Index { get { return GetRecordIndex(53, 5); } }

        [Browsable(false)]
        public int? Leichtflüssigkeitsabscheider_Index { get { return GetRecordIndex(58, 5); } }

        [Browsable(false)]
        public int? Schlammfang_Index { get { return GetRecordIndex(63, 5); } }

        /// <summary>
        /// Nothing is cached here: every read looks up the index and the record again. The type
        /// string in each call pairs with the index getter defined just above it.
        /// </summary>
        [Browsable(false)]
        public Fettabscheider Fettabscheider { get { return GetIndexedRecord<Fettabscheider>(Produktelementdaten, Fettabscheider_Index, "710.01"); } }

        [Browsable(false)]
        public Leichtflüssigkeitsabscheider Leichtflüssigkeitsabscheider { get { return GetIndexedRecord<Leichtflüssigkeitsabscheider>(Produktelementdaten, Leichtflüssigkeitsabscheider_Index, "710.02"); } }

        [Browsable(false)]
        public Schlammfang Schlammfänge { get { return GetIndexedRecord<Schlammfang>(Produktelementdaten, Schlammfang_Index, "710.03"); } }
        
        #endregion Properties
    }
}
