/*
 * Holds the 950 record with a product's electrical power data: voltages, frequency range, power
 * factor, rated current and power, inrush current and fuse protection. It hangs under the 010
 * header record through ParentRecord and is the declared parent of both 950.01 and 950.03.
 * Measured quantities are nullable doubles whose unit is the third VdiDisplayName argument. Coded
 * choices are nullable ints pointing into the numbered tables, and free text fields are strings.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "950", "Elektro- und Kommunikationsanschlüsse/Leistungsdaten (950)", "010")]
    public class ElektroUndKommunikationsanschlüsseLeistungsdaten : Vdi3805RecordIndexed
    {
        public ElektroUndKommunikationsanschlüsseLeistungsdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Narrows the inherited parent with as, so the result is null if the parent is missing or
        /// of another type.
        /// </summary>
        [Browsable(false)] public Vorlaufdatensatz ParentRecord => base.ParentRecord as Vorlaufdatensatz;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Nenn-/Betriebsspannung", "V")]
        public double? NennUndBetriebsspannung { get; set; }

        /// <summary>
        /// Free text, unlike ArtDerNennUndBetriebsspannung, which codes AC, DC or mixed as 1 to 3.
        /// The two are not cross-checked here.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Elektrischer Anschluss")]
        [Description("z. B. 1/N/PE 230V, 2/N/PE400V, 3/N/PE 400V, 24V, 12V, 5V")]
        public string ElektrischerAnschluss { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Art der Nenn-/Betriebsspannung")]
        [Description("1 = Wechselspannung (AC), 2 = Gleichspannung (DC), 3 = Mischspannung (AC/DC)")]
        public int? ArtDerNennUndBetriebsspannung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Anlaufschaltung bei Dreiphasenan-schluss oder Drehstrom (Anlassverfah-ren)")]
        [Description("siehe Tabelle 5; unbesetzt, falls nicht zutreffend")]
        public int? AnlaufschaltungBeiDreiphasenan { get; set; }

        /// <summary>
        /// Positions 7 and 8 form a frequency range in Hz, for example 50 to 60, and both may stay
        /// empty when not applicable.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Frequenz, minimal", "Hz")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? MinimaleFrequenz { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Frequenz, maximal", "Hz")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? MaximaleFrequenz { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Leistungsfaktor cos φ")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? LeistungsfaktorCosΦ { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Bemessungsstrom", "A")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? Bemessungsstrom { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Bemessungsleistung", "W")]
        [Description("unbesetzt, falls nicht zutreffend")]
        public double? Bemessungsleistung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Maximaler Einschaltstrom", "A")]
        [Description("z. B. 17; unbesetzt, falls nicht zutreffend")]
        public double? MaximalerEinschaltstrom { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Maximaler Vorsicherungsstrom", "A")]
        [Description("z. B. 10; unbesetzt, falls nicht zutreffend")]
        public double? MaximalerVorsicherungsstrom { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Leitungsschutzschalter/Auslöse-Charakteristik/Maximale Vorsicherungs-Charakteristik")]
        [Description("siehe Tabelle 6; unbesetzt, falls nicht zutreffend; nach DIN EN 60898-1, DIN VDE 0641-1, IEC 60898-1, IEC 60269-1")]
        public int? Leitungsschutzschalter { get; set; }

        /// <summary>
        /// Only relevant when Leitungsschutzschalter at position 14 holds 99. The class does not
        /// link the two values.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Beschreibung Leitungsschutzschalter/Auslöse-Charakteristik/Maximale Vorsicherungs-Charakteristik")]
        [Description("Wenn Wert von lfd. Nr.14 = 99")]
        public string BeschreibungLeitungsschutzschalter { get; set; }
        
        /// <summary>
        /// Positions 16 and 17 give the lower and upper functional limits in V beside the nominal
        /// value at position 3. No relation among the three is enforced in this class.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "min. Bemessungsspannung (untere Funktionsgrenze)", "V")]
        public double? MinBemessungsspannung { get; set; }
        
        [Category("Satzdaten")]
        [VdiDisplayName(17, "max. Bemessungsspannung (obere Funktionsgrenze)", "V")]
        public double? MaxBemessungsspannung { get; set; }
    }
}
