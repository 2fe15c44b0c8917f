/*
 * Models record 700, the product element that heads the sheet 38 drain data. The attribute places
 * it under record 110, and Ablaufdaten (710.01) uses it as its parent. It derives from
 * Bauteildaten in the Blatt01 namespace rather than from Vdi3805RecordIndexed, and its own fields
 * start at number 4. Most fields are nullable codes or measures for electrical connection, fire
 * resistance and load classes. ToString supplies the product name as display text.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "700", "Produktelementdaten (700)", "110", true, false)]
    public class Produktelementdaten : Bauteildaten
    {
        public Produktelementdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }


        [Category("Satzdaten"), VdiDisplayName(4, "Produktname")]
        public string Produktname { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Temparturklasse")]
        [Description("1 = A")]
        public int? Temparturklasse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Komplettartikel (Einteilig) aus Kombination (Mehrteileausführung) Ablaufgrundkörper und Aufsatzstück")]
        [Description("0 = nein")]
        public int? Komplettartikel { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Potenzial Ausgleich (Erdungsanschluss)   vorhanden")]
        [Description("0 = nein")]
        public int? PotenzialAusgleich { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Elektrischer Anschluss")]
        [Description("0 = nein")]
        public int? ElektrischerAnschluss { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Nenn-/ Betriebsspannung für Abläufe für Boden, Dach und Sanitärobjekte")]
        [Description("z.B. 24, 110, 230")]
        public double? NennBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Art der Nenn-/Betriebsspannung")]
        [Description("1 = Wechselspannung")]
        public int? ArtDerNennBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Min. Betriebsspannung", "V")]
        [Description("untere Funktionsgrenze")]
        public double? Min { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Max. Betriebsspannung", "V")]
        [Description("obere Funktionsgrenze")]
        public double? Max { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "Nennfrequenz (nach DIN IEC 38)", "Hz")]
        [Description("1 = 50, 2 = 60, 3 = 50/60, sonstige")]
        public int? Nennfrequenz { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "Schutzart Elektrisch")]
        [Description("z. B.")]
        public string SchutzartElektrisch { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "Anschluss an GLT, GA")]
        [Description("0 = nein")]
        public int? AnschlussAnGlt { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Feuerwiderstandsklasse nachrüstbar")]
        [Description("0 = nein")]
        public int? FeuerwiderstandsklasseNachrüstbar { get; set; }

        [Category("Satzdaten"), VdiDisplayName(17, "Feuerwiderstandsklasse")]
        [Description("0 = keine Feuerwiderstandsklasse, 1 = R 30, 2 = R 60, 3 = R 90, 4 = R 120")]
        public int? Feuerwiderstandsklasse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(18, "Belastungsklasse \'Abläufe, Abdeckungen und Aufsätze\'")]
        [Description("1 = H 1,5, 2 = K 3, 3 = L 15, 5 = M 125, nach DIN EN 1253 - 1(Abläufe für Gebäude) bzw.DIN EN 124(Aufsätze und Abdeckungen für Verkehrsflächen). Unbesetzt, falls nicht zutreffend")]
        public int? BelastungsklasseAbläufe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(19, "Belastungsklasse \'Entwässerungsrinnen für Verkehrsflächen\'")]
        [Description("1 = A 15, 1 = A 15, 2 = B125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900, nach DIN EN 1433. Unbesetzt, falls nicht zutreffend")]
        public int? BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen { get; set; }

        public override string ToString()
        {
            return this.Produktname;
        }
    }
}
