/*
 * Describes one Ablauf or Rinne record of sheet 45 as a typed object. VdiRecord ties the class to
 * record type 710.10 with 700. The constructor passes the library, raw text and record information
 * to Vdi3805RecordIndexed. The properties below hold fields 3 to 12, mostly as coded integers
 * whose meaning is given in each Description.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Ablauf (Punktablauf), Rinne (Linienablauf) (710.10)
    /// </summary>
    [VdiRecord(45, "710.10", "Ablauf (Punktablauf), Rinne (Linienablauf) (710.10)", "700", false, false)]
    public class Ablauf : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Adds no work of its own; all three arguments go unchanged to the base constructor.
        /// </summary>
        public Ablauf(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Produktbezeichnung")]
        public string? Produktbezeichnung { get; set; }

        /// <summary>
        /// Code 1 selects Linienablauf and 2 selects Punktablauf, as listed in the Description.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Variante der Entwässerung Ablauf")]
        [Description("1 = Linienablauf; 2 = Punktablauf")]
        public int? VarianteDerEntwässerungAblauf { get; set; }

        /// <summary>
        /// Applies to a Linienablauf only; for a Punktablauf the Description leaves it unbesetzt,
        /// and the nullable int has room for that.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Typ des Linienablauf")]
        [Description("1 = Duschrinne;2 = Schlitzrinne; 3 = Urinalrinne;Unbesetzt, falls nicht zutreffend")]
        public int? TypDesLinienablauf { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Ablaufanschluss")]
        [Description("z.B. seitlich, mittig, Wand;")]
        public string? Ablaufanschluss { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Bewertungsgruppe für nassbelastete Barfußbereiche")]
        [Description("1 = A; 2 = B; 3 = C nach DIN 51097;Unbesetzt, falls nicht zutreffend")]
        public int? BewertungsgruppeFürNassbelasteteBarfußbereiche { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Rutschsicherheitswerte für Arbeitsbereiche allgemein")]
        [Description("1 = R9; 2 = R10; 3 = R11; 4 = R12; 5 = R13 nach DIN 51130, Unbesetzt, falls nicht zutreffend")]
        public int? RutschsicherheitswerteFürArbeitsbereicheAllgemein { get; set; }

        /// <summary>
        /// Stored in mm as a double; the Description asks for a value above 0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Sperrwasserhöhe", "mm")]
        [Description("> 0,00")]
        public double? Sperrwasserhöhe { get; set; }

        /// <summary>
        /// Yes/no flag kept as an int holding 0 or 1 rather than a bool, the same as field 12.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "für Verbundabdichtung")]
        [Description("0 = nein; 1 = ja")]
        public int? FürVerbundabdichtung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Dichtungstyp")]
        [Description("z.B. keine Dichtung")]
        public string? Dichtungstyp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "mit Schallentkopplung")]
        [Description("0 = nein; 1 = ja")]
        public int? MitSchallentkopplung { get; set; }

        #endregion
    }
}
