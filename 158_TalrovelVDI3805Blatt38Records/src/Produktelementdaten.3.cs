/*
 * Describes a sheet-38 product element on top of the shared Bauteildaten fields, adding name,
 * electrical, fire-resistance and load-class data as nullable codes and values. Its record code
 * "700" is the parent code named by Ablaufdaten, which finds its parent of this type by matching
 * Id against its own IdPredecessor. ToString builds a one-line label from the identifying fields.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "700", "Produktelementdaten (700)", "110", true, false)]
    public class Produktelementdaten : Bauteildaten
    {
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Produktname", false)]
        public string Produktname { get; set; }

        /// <summary>
        /// Coded fields keep the raw integer from the record; the Description text lists the
        /// meanings and nothing here checks them.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Temparturklasse", false)]
        [Description("1 = A")]
        public int? Temparturklasse { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Komplettartikel (Einteilig) aus Kombination (Mehrteileausführung) Ablaufgrundkörper und Aufsatzstück", false)]
        [Description("0 = nein")]
        public int? Komplettartikel { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Potenzial Ausgleich (Erdungsanschluss)   vorhanden", false)]
        [Description("0 = nein")]
        public int? PotenzialAusgleich { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Elektrischer Anschluss", false)]
        [Description("0 = nein")]
        public int? ElektrischerAnschluss { get; set; }

        /// <summary>
        /// Min and Max are the lower and upper operating voltage in V; no order between them is
        /// enforced here, and both stay null when unset.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "min. Betriebsspannung", "V", false)]
        [Description("untere Funktionsgrenze")]
        public double? Min { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "max. Betriebsspannung", "V", false)]
        [Description("obere Funktionsgrenze")]
        public double? Max { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Schutzart Elektrisch", false)]
        [Description("z. B.")]
        public string SchutzartElektrisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Anschluss an GLT, GA", false)]
        [Description("0 = nein")]
        public int? AnschlussAnGlt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Feuerwiderstandsklasse nachrüstbar", false)]
        [Description("0 = nein")]
        public int? FeuerwiderstandsklasseNachrüstbar { get; set; }

        /// <summary>
        /// Stored as a code, e.g. 2 stands for R 60 per the description; a code outside 0 to 4 is
        /// kept as it is.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Feuerwiderstandsklasse", false)]
        [Description("0 = keine Feuerwiderstandsklasse, 1 = R 30, 2 = R 60, 3 = R 90, 4 = R 120")]
        public int? Feuerwiderstandsklasse { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(18, "Belastungsklasse 'Abläufe, Abdeckungen und Aufsätze'", false)]
        [Description("1 = H 1,5, 2 = K 3, 3 = L 15, 5 = M 125, nach DIN EN 1253 - 1(Abläufe für Gebäude) bzw.DIN EN 124(Aufsätze und Abdeckungen für Verkehrsflächen). Unbesetzt, falls nicht zutreffend")]
        public int? BelastungsklasseAbläufe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Belastungsklasse 'Entwässerungsrinnen für Verkehrsflächen'", false)]
        [Description("1 = A 15, 1 = A 15, 2 = B125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900, nach DIN EN 1433. Unbesetzt, falls nicht zutreffend")]
        public int? BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen { get; set; }

        /// <summary>
        /// Null fields appear as empty text in the interpolated string, so a record whose
        /// Produktname is null renders "Produktname:" followed by nothing.
        /// </summary>
        public override string ToString()
        {
            return $"Produktelementdaten ID:{Id} IdPredecessor:{IdPredecessor} Produktname:{Produktname} (RecordType:{RecordType})";
        }
    }
}
