/*
 * Describes record 710.07, an indexed record under an ArmaturenGrunddaten parent. It holds a
 * target flow, setting E in text and numeric form with its step width, an opening pressure, a
 * closing-spring flag and installation data.
 */
using Talrovel.VDI3805.Attributes;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.07", "Daten E/Sollwerte(V) (710.07)", "700")]
    public class Sollwerte : Talrovel.VDI3805.Records.Vdi3805RecordIndexed
    {
        /// <summary>
        /// Null when Parent is not an ArmaturenGrunddaten, since the property uses an as cast.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord => Parent as ArmaturenGrunddaten;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Sollwert (Q)", "m3/h")]
        [Description("0,001 bis 999 999 Durchflussvolumen")]
        public double? Sollwert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung E (alphanumerisch)")]
        [Description("z.B. offen, Werkseinstellung")]
        public string EinstellungEAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Öffnungsdruck (pÖffnungsdruck)", "1,0·102 Pa")]
        [Description("in Abhängigkeit der Durchflussrichtung")]
        public double? Öffnungsdruck { get; set; }

        /// <summary>
        /// Kept as an int rather than a bool, so the coded values 0 and 1 pass through as given,
        /// and the property stays null when the field is empty.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "mit Schließfeder")]
        [Description("0= nein, 1= ja")]
        public int? MitSchließfeder { get; set; }

        /// <summary>
        /// This index refers to table 4, while the meter record's installation index refers to
        /// table 5.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Index Einbaulage")]
        [Description("siehe Tabelle 4")]
        public int? IndexEinbaulage { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Beschreibung der Einbaulage")]
        public string BeschreibungDerEinbaulage { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Einstellung E (numerisch)")]
        public double? EinstellungENumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Schrittweite der Einstellung E")]
        public double? SchrittweiteDerEinstellungE { get; set; }
    }
}
