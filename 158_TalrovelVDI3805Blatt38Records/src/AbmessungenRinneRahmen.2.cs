/*
 * Models record 710.14, the dimensions of a channel or frame piece, under parent Ablaufdaten
 * (710.01). The base class receives the library, the raw text and the record information. The
 * properties expose fields 3 to 10, with lengths in millimetres and codes as nullable integers.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.14", "Abmessungen Rinne/Rahmen (710.14)", "710.01", false, false)]
    public class AbmessungenRinneRahmen : Vdi3805RecordIndexed
    {
        public AbmessungenRinneRahmen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Ablaufdaten ParentRecord => base.ParentRecord as Ablaufdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Beschreibung Bauform")]
        [Description("z.B. Verbindungsstück 90 Grad")]
        public string BeschreibungBauform { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "max. Einbaulänge", "mm")]
        public double? Max { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "min. Einbaulänge", "mm")]
        public double? Min { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Einbaubreite", "mm")]
        [Description("Lichte Länge")]
        public double? Einbaubreite { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Längen kürzbar")]
        [Description("Leer: beliebig kürzbar, = 0: nicht kürzbar, > 0: minimale abtrennbare Länge")]
        public int? LängenKürzbar { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Aufkantung")]
        [Description("1 = ohne Aufkantung, 2 = Aufkantung hinten, 3 = Aufkantung hinten und links, 4 = Aufkantung hinten und rechts, 5 = Aufkantung hinten, links und rechts")]
        public int? Aufkantung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Rost im Lieferumfang enthalten")]
        [Description("0 = Nein, 1 = ja")]
        public int? RostImLieferumfangEnthalten { get; set; }

    }
}
