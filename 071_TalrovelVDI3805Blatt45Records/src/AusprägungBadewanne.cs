/*
 * Maps the Badewanne/Whirlpool feature record, type 710.81 with 700.08, to typed properties, and
 * the constructor forwards everything to Vdi3805RecordIndexed. Most of fields 3 to 21 come in
 * pairs: a 0/1 int flag that says whether a feature is present, followed by a double count in
 * Stück. Ansaugung, Luftdüsen, Wasserdüsen and Beleuchtung follow this pattern. The pump and the
 * blower each get a type string and 0/1 flags.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Ausprägung Badewanne/Whirlpool (710.81)
    /// </summary>
    [VdiRecord(45, "710.81", "Ausprägung Badewanne/Whirlpool (710.81)", "700.08", false, false)]
    public class AusprägungBadewanne : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Adds no state; the base class receives the raw record text and the record information.
        /// </summary>
        public AusprägungBadewanne(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        /// <summary>
        /// Every 0/1 field in this class uses 0 = nein and 1 = ja, stored as an int.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Luftregler")]
        [Description("0 = nein; 1 = ja")]
        public int? Luftregler { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bedienfeld in Wanne integriert")]
        [Description("0 = nein; 1 = ja")]
        public int? BedienfeldInWanneIntegriert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Bedienfeld als Fernsteuerung")]
        [Description("0 = nein; 1 = ja")]
        public int? BedienfeldAlsFernsteuerung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Ansaugung")]
        [Description("0 = nein; 1 = ja")]
        public int? Ansaugung { get; set; }

        /// <summary>
        /// Count that belongs to the Ansaugung flag in field 6, held as a double with the unit
        /// Stück.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Anzahl der Ansaugung", "Stück")]
        public double? AnzahlDerAnsaugung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Ansaugschutz")]
        [Description("0 = nein; 1 = ja")]
        public int? Ansaugschutz { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Luftdüsen")]
        [Description("0 = nein; 1 = ja")]
        public int? Luftdüsen { get; set; }
        
        /// <summary>
        /// Pairs with the Luftdüsen flag in field 9.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Anzahl der Luftdüsen", "Stück")]
        public double? AnzahlDerLuftdüsen { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Wasserdüsen")]
        [Description("0 = nein; 1 = ja")]
        public int? Wasserdüsen { get; set; }

        /// <summary>
        /// Pairs with the Wasserdüsen flag in field 11.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Anzahl der Wasserdüsen", "Stück")]
        public double? AnzahlDerWasserdüsen { get; set; }

        /// <summary>
        /// Held as free text, unlike the 0/1 flags around it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "mit verstellbarem Austrittswinkel")]
        public string? MitVerstellbaremAustrittswinkel { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Beleuchtung")]
        [Description("0 = nein; 1 = ja")]
        public int? Beleuchtung { get; set; }

        /// <summary>
        /// Pairs with the Beleuchtung flag in field 14.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Anzahl der Beleuchtung", "Stück")]
        public double? AnzahlDerBeleuchtung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Farblichtwechsler")]
        [Description("0 = nein; 1 = ja")]
        public int? Farblichtwechsler { get; set; }

        /// <summary>
        /// Fields 17 to 19 describe the Whirlpumpe as a type text followed by two 0/1 flags; fields
        /// 20 and 21 do the same for the Gebläse with a single flag.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Typbezeichnung der Whirlpumpe")]
        public string? TypbezeichnungDerWhirlpumpe { get; set; }
        
        [Category("Satzdaten")]
        [VdiDisplayName(18, "regelbare Whirlpumpe")]
        [Description("0 = nein; 1 = ja")]
        public int? RegelbareWhirlpumpe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Trockenlaufschutz der Whirlpumpe")]
        [Description("0 = nein; 1 = ja")]
        public int? TrockenlaufschutzDerWhirlpumpe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(20, "Typbezeichnung der Gebläse")]
        public string? TypbezeichnungDerGebläse { get; set; }
        
        [Category("Satzdaten")]
        [VdiDisplayName(21, "regelbares Gebläse")]
        [Description("0 = nein; 1 = ja")]
        public int? RegelbaresGebläse { get; set; }
        #endregion
    }
}
