/*
 * Duschwanne is a record type with key "710.09" under reference "700", not unique. Its fields 3 to
 * 9 combine a coded variant, cm dimensions as doubles, a free-text string and a 0/1 flag.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt45.Records
{
    [VdiRecord(45, "710.09", "Duschwanne (710.09)", "700", unique: false)]
    public class Duschwanne : Vdi3805RecordIndexed
    {

        public Duschwanne(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "Bauvariante Duschwanne"), Description("1= mit direktem Ablaufanschluss über Geruchsverschluss; 2= mit indirektem Ablaufanschluss über Ablauf; 3= mit Überlauf und direktem Ablaufanschluss über Geruchsverschluss; 4= mit Überlauf und indirektem Ablaufanschluss über Ablauf")]
        public int? BauvarianteDuschwanne { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Wannentiefe", "cm")]
        public double? Wannentiefe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Randbreite", "cm")]
        public double? Randbreite { get; set; }

        /// <summary>
        /// Per their display names, this field and DiagonaleBreite apply only to round and
        /// pentagonal trays respectively. For other shapes they can stay null, and nothing here
        /// checks which one is filled.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Radius bei Kreis-Duschwannen", "cm")]
        public double? RadiusBeiKreisDuschwannen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "diag. Breite (bei Fünfeck Duschwanne)", "cm")]
        public double? DiagonaleBreite { get; set; }

        /// <summary>
        /// Rutschhemmung is the only string field in this class. It holds free text rather than a
        /// code, as the example in the Description shows.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Rutschhemmung"), Description("z.B. ohne rutschhemmende Oberfläche, ohne Antislip")]
        public string Rutschhemmung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "mit Schürze"), Description("0 = nein; 1 = ja")]
        public int? MitSchürze { get; set; }
    }
}
