/*
 * Models record 710.13 of sheet 38, a point drain or linear channel, as a typed child of an
 * Ablaufdaten record. The constructor passes the library, the raw record text and the record
 * information straight to Vdi3805RecordIndexed. The attribute binds the class to number 710.13
 * under parent 710.01, which is the number Ablaufdaten carries. Each property is one record field:
 * VdiDisplayName gives its position (3 to 9 here) and caption, and Category groups the fields in a
 * property grid.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.13", "Ablauf (Punktablauf), Rinne (Linienablauf) (710.13)", "710.01", false, false)]
    public class Ablauf : Vdi3805RecordIndexed
    {
        public Ablauf(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Ablaufdaten ParentRecord => base.ParentRecord as Ablaufdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Variante der Entwässerung Ablauf")]
        [Description("1 = Linienablauf, 2 = Punktablauf")]
        public int? VarianteDerEntwässerungAblauf { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Bauform Rinne")]
        [Description("z.B. rechteckig, rund, eck")]
        public string BauformRinne { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Ablaufanschluss")]
        [Description("z.B. seitlich, mittig, Wand")]
        public string Ablaufanschluss { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Blätter-/Kiefang")]
        [Description("0 = nein, 1 = ja")]
        public int? Blätter { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Bewertungsgruppe für nassbelastete Barfußbereiche")]
        [Description("1 = A, 2 = B, 3 = C nach DIN 51097. Unbesetzt, falls nicht zutreffend")]
        public int? BewertungsgruppeFürNassbelasteteBarfußbereiche { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Rutschsicherheitswerte für Arbeitsbereiche allgemein")]
        [Description("1 = R9, 2 = R10, 3 = R11, 4 = R12, 5 = R13 nach DIN 51130. Unbesetzt, falls nicht zutreffend")]
        public int? RutschsicherheitswerteFürArbeitsbereicheAllgemein { get; set; }

    }
}
