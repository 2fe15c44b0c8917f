/*
 * Blatt 32 form of the mandatory TGA number record 800, inheriting everything from TgaNummer and
 * adding a hidden lookup of a Längen record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "800", "TGA-Nummer (800)", "110", required: true)]
    public class Blatt32TgaNummer : TgaNummer
    {
        #region Constructors

        public Blatt32TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Properties

        [Browsable(false)]
        public int? Längen_Index => GetRecordIndex(53, 5);

        /// <summary>
        /// Resolves Längen_Index, read by GetRecordIndex(53, 5), to the 710.01 Längen record within
        /// Produktelementdaten. Both properties stay out of the grid.
        /// </summary>
        [Browsable(false)]
        public Längen Längen => GetIndexedRecord<Längen>(Produktelementdaten, Längen_Index, "710.01");

        #endregion Properties
    }
}
