/*
 * Holds the dimensions of a Rinne or Rahmen, record type 710.14 with 700.10, as nullable typed
 * fields; construction is left entirely to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Abmessungen Rinne/Rahmen (710.14)
    /// </summary>
    [VdiRecord(45, "710.14", "Abmessungen Rinne/Rahmen (710.14)", "700.10", false, false)]
    public class AbmessungenRinneRahmen : Vdi3805RecordIndexed
    {
        public AbmessungenRinneRahmen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Produktbezeichnung")]
        public string? Produktbezeichnung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Beschreibung Bauform")]
        [Description("z.B. Verbindungsstück 90 Grad")]
        public string? BeschreibungBauform { get; set; }

        /// <summary>
        /// Max and Min hold the longest and shortest installation length in mm from fields 5 and 6;
        /// in this class they are two separate values with no link between them.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "max. Einbaulänge", "mm")]
        public double? Max { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "min. Einbaulänge", "mm")]
        public double? Min { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Einbaubreite", "mm")]
        [Description("Lichte Länge")]
        public double? Einbaubreite { get; set; }

        /// <summary>
        /// The Description gives three cases: no value means it can be shortened freely, 0 means it
        /// cannot be shortened, and a value above 0 gives the smallest length that can be cut off.
        /// Null and 0 therefore mean different things and must be kept apart.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Längen kürzbar")]
        [Description("Leer: beliebig kürzbar =   0: nicht kürzbar >   0: minimale abtrennbare Länge")]
        public int? LängenKürzbar { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Aufkantung")]
        [Description("1 = ohne Aufkantung; 2 = Aufkantung hinten; 3 = Aufkantung hinten und links; 4 = Aufkantung hinten und rechts; 5 = Aufkantung hinten, links und rechts")]
        public int? Aufkantung { get; set; }

        /// <summary>
        /// Flag with 0 = nein and 1 = ja, stored as an int.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Rost im Lieferumfang enthalten")]
        [Description("0 = Nein; 1 = ja")]
        public int? RostImLieferumfangEnthalten { get; set; }

        #endregion
    }
}
