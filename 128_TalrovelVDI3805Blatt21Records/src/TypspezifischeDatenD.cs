/*
 * Declares record 710.04 of sheet 21 as an indexed child of record 700, exposing that parent
 * through a typed property.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    [VdiRecord(21, "710.04", "Daten D / Ansprechdruck, Eingangsdruck (710.04)", "700", false, false)]
    public class TypspezifischeDatenD : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenD(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hidden from property grids; yields null if the base parent is missing or is not a
        /// VentilGrunddaten.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;
    }
}
