/*
 * Describes a WC combination, record type 710.51 with 700.05. It holds the WC's text description
 * and build variant, then the flush cistern's shape, inlet, internal fittings and flush volume.
 * Construction is passed to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// WC-Kombination (710.51)
    /// </summary>
    [VdiRecord(45, "710.51", "WC-Kombination (710.51)", "700.05", false, false)]
    public class WcKombination : Vdi3805RecordIndexed
    {
        public WcKombination(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Beschreibung WC für Kombination")]
        public string? BeschreibungWcFürKombination { get; set; }

        /// <summary>
        /// 1 = WC and cistern form one unit, 2 = the cistern is separate.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bauvariante WC für Kombination")]
        [Description("1 = eine Einheit; 2 = Spülkasten separat;")]
        public int? BauvarianteWcFürKombination { get; set; }

        /// <summary>
        /// 0/1 flag stored as an int.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Typ des WC Kombination Wandbündig")]
        [Description("0 = nein; 1 = ja")]
        public int? TypDesWcKombinationWandbündig { get; set; }

        /// <summary>
        /// Shape code, for example 4 = rund.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Bauform Spülkaten")]
        [Description("1= rechteckig; 2= quadratisch; 3= oval; 4= rund;")]
        public int? BauformSpülkaten { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Zulauf Spülkasten")]
        [Description("1 = seitlich; 2 = hinten")]
        public int? ZulaufSpülkasten { get; set; }

        /// <summary>
        /// Code 3 = Zweimengenspülung; the field may stay unbesetzt when no code applies.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Innengarnitur Spülkasten")]
        [Description("1= Einmengenspülung; 2= Einmengenspülung ‘Start/Stop‘; 3= Zweimengenspülung; Unbesetzt, falls nicht zutreffend")]
        public int? InnengarniturSpülkasten { get; set; }

        /// <summary>
        /// A string in litres, so it can hold a list such as the Description's example '9, 4,5'
        /// rather than a single number.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Spülmenge", "l")]
        [Description("z.B. 9, 4,5")]
        public string? Spülmenge { get; set; }
        #endregion
    }
}
