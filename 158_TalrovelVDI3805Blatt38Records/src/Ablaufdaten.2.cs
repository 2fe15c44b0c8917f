/*
 * Models record 710.01, the core drain data. It sits under a Produktelementdaten record (700) and
 * is itself the parent that records 710.11 to 710.16 name in their attributes. Apart from the
 * constructor, which only forwards to Vdi3805RecordIndexed, the class is a set of nullable field
 * properties numbered 3 to 16. One computed AblaufTyp property turns the raw Typ code into an enum
 * value.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.01", "Ablaufdaten (710.01)", "700", false, false)]
    public class Ablaufdaten : Vdi3805RecordIndexed
    {
        public Ablaufdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Produktelementdaten ParentRecord => base.ParentRecord as Produktelementdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Typ")]
        [Description("1 = Bodenablauf, 2 = Dachablauf, 3 = Wandablauf, 4 = Attikaablauf, 5 = Notablauf, 6 = Sanitärobjektablauf, 7 = Kastenrinne, 8 = Bodenwanne, 9 = Schlitzrinne, 10 = Industrierinne, 11 = Sonstige")]
        public int? Typ { get; set; }

        [Browsable(false)]
        public AblaufTyp? AblaufTyp
            => Enum.GetValues(typeof(AblaufTyp)).Cast<AblaufTyp?>().SingleOrDefault(v => (int)v == Typ);

        [Category("Satzdaten"), VdiDisplayName(5, "Nennweitensystem")]
        [Description("'DN' bzw. 'NPS'")]
        public string Nennweitensystem { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Nennmaß")]
        [Description("z. B. '70'")]
        public string Nennmaß { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Nenndrucksystem")]
        [Description("\'ISO PN\' nach ISO, \'Class\' nach ANSI, \'PN\' nach DIN. Unbesetzt, falls nicht zutreffend")]
        public string Nenndrucksystem { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Nenndruck")]
        [Description("\'0\' bis \'160\', z. B. \'0,5\' Unbesetzt, falls nicht zutreffend")]
        public string Nenndruck { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Einbaubreite", "mm")]
        [Description("> 0")]
        public double? Einbaubreite { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Einbautiefe", "mm")]
        [Description("> 0")]
        public double? Einbautiefe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Einbauhöhe", "mm")]
        [Description("> 0")]
        public double? Einbauhöhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Sperrwasserhöhe", "mm")]
        [Description("> 0,00")]
        public double? Sperrwasserhöhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "Ablaufanschluss")]
        [Description("z.B. seitlich, mittig, Wand. Unbesetzt, falls nicht zutreffend")]
        public string Ablaufanschluss { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "mit Schallentkopplung")]
        [Description("0 = nein, 1 = ja")]
        public int? MitSchallentkopplung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "Blätter-/Kiefang")]
        [Description("0 = nein, 1 = ja")]
        public int? Blätter { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "Zeta-Wert nur für Druckentwässerung")]
        [Description("nach DIN EN 1253. Unbesetzt, falls nicht zutreffend")]
        public double? Zeta { get; set; }

    }
}
