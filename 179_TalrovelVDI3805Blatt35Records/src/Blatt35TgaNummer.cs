/*
 * Extends the TGA-number record for sheet 35. It reads an index to a drive-and-control record and
 * resolves that record through the product element data.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt35.Records
{
    [VdiRecord(35, "800", "TGA-Nummer (800)", "110", true)]
    public class Blatt35TgaNummer : TgaNummer
    {
        public Blatt35TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation): base(vdi3805Library, originalData, recordInformation)
        {}

        #region Indizes
        
        [Browsable(false)]
        public int? AntriebeUndRegelung_Index => GetRecordIndex(53, 5);

        #endregion


        #region Rekursive Properties

        /// <summary>
        /// Looks up the 710.01 record under Produktelementdaten using the index above; both members
        /// are hidden from property grids.
        /// </summary>
        [Browsable(false)]
        public AntriebeUndRegelung AntriebeUndRegelung => GetIndexedRecord<AntriebeUndRegelung>(Produktelementdaten, AntriebeUndRegelung_Index, "710.01");

        #endregion
    }
}
