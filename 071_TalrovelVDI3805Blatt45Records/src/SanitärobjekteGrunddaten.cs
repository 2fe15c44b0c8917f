/*
 * SanitärobjekteGrunddaten derives from Bauteildaten rather than Vdi3805RecordIndexed and carries
 * key "700", the same string every other record class here names as its reference. Its own
 * reference is "110", and unique is true. Fields 4 to 23 describe size, drainage, electrical data,
 * mass, monitoring and colour. ToString prefers the product description over the base text.
 */
using System.ComponentModel;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Unlike the other records in this namespace, unique is true here. The key "700" is the value
    /// passed as the fourth argument by each 710.xx record.
    /// </summary>
    [VdiRecord(45, "700", "Sanitärobjekte Grunddaten (700)", "110", unique: true)]
    public class SanitärobjekteGrunddaten : Bauteildaten
    {
        public SanitärobjekteGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The range 1 to 12 comes only from the Description text. The property accepts any int or
        /// null.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Art des Sanitärobjekte/Anschlusseinheit"), Description("1 bis 12 Siehe Tabelle 1")]
        public int? ArtDesSanitärobjekteAnschlusseinheit { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Produktbeschreibung")]
        public string Produktbeschreibung { get; set; }

        /// <summary>
        /// The "&gt; 0" rule for Breite, Tiefe, Höhe, Durchmesser and Masse is documented, not
        /// enforced. Setting 0 or a negative value succeeds.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Breite", "mm"), Description("> 0")]
        public double? Breite { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Tiefe", "mm"), Description("> 0")]
        public double? Tiefe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Höhe", "mm"), Description("> 0")]
        public double? Höhe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Durchmesser", "mm"), Description("> 0 z.B. Rundwaschanlage")]
        public double? Durchmesser { get; set; }

        /// <summary>
        /// This field is a double in l/s, for example 0.85 as given in the Description, which uses
        /// a decimal comma.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Max. Ablaufleistung (DU)", "l/s"), Description("> 0,00 z. B. 0,85")]
        public double? MaxAblaufleistung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Antibakteriell"), Description("0 = nein; 1 = ja")]
        public int? Antibakteriell { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Elektrischer Anschluss"), Description("0 = nein; 1 = ja")]
        public int? ElektrischerAnschluss { get; set; }

        /// <summary>
        /// This field holds the nominal voltage in volts, for example 230. MinBetriebsspannung and
        /// MaxBetriebsspannung are separate fields and are not checked against it or against each
        /// other.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(13, "Nenn-/ Betriebsspannung für Sanitärobjekte/ Anschlusseinheit", "V"), Description("z. B. 24, 110, 230")]
        public double? NennBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(14, "Art der Nenn-/ Betriebsspannung"), Description("1 = Wechselspannung (AC); 2 = Gleichspannung (DC); 3 = Mischspannung (AC/DC); Unbesetzt, falls nicht zutreffend")]
        public int? ArtDerNennBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(15, "min. Betriebsspannung", "V"), Description("untere Funktionsgrenze")]
        public double? MinBetriebsspannung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(16, "max. Betriebsspannung", "V"), Description("obere Funktionsgrenze")]
        public double? MaxBetriebsspannung { get; set; }

        /// <summary>
        /// Despite the "Hz" unit, the value is a code rather than a frequency. 1 stands for 50, 2
        /// for 60, 3 for 50/60 and 4 for other values.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(17, "Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn-/ Betriebsspannung", "Hz"), Description("1 = 50; 2 = 60; 3 = 50 / 60; 4 = sonstige; Unbesetzt, falls nicht zutreffend")]
        public int? Nennfrequenz { get; set; }

        /// <summary>
        /// This field holds text such as "IP 54", not a number.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(18, "Schutzart Elektrisch"), Description("z. B. IP 54 (DIN EN 60529)")]
        public string SchutzartElektrisch { get; set; }

        [Category("Satzdaten"), VdiDisplayName(19, "Anschluss an GLT, GA"), Description("0 = nein; 1 = ja")]
        public int? AnschlussAnGlt { get; set; }

        [Category("Satzdaten"), VdiDisplayName(20, "Masse (Netto)", "kg"), Description("> 0")]
        public double? Masse { get; set; }

        [Category("Satzdaten"), VdiDisplayName(21, "Funktion ‘Monitoring‘"), Description("0 = keine; 1 = Temperatur; 2 = Druck; 3 = Durchfluss; 4 = Zeit/Intervall; 5 = Datum; 6 = Fließgeschwindigkeit; 7 = sonstige; Unbesetzt, falls nicht zutreffend")]
        public int? FunktionMonitoring { get; set; }

        [Category("Satzdaten"), VdiDisplayName(22, "Vandalensicherheit"), Description("0 = nein; 1 = ja")]
        public int? Vandalensicherheit { get; set; }

        /// <summary>
        /// The Description gives only a sample value. Any string or null is accepted.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(23, "Farbe"), Description("Keramikweiß")]
        public string Farbe { get; set; }

        #region ToString Override

        /// <summary>
        /// This override returns the product description when one is present; otherwise the base
        /// text is used. For example, a description of "" falls back to base.ToString(), while " "
        /// is returned as is, because IsNullOrEmpty does not treat whitespace as empty.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Produktbeschreibung)) return Produktbeschreibung;
            return base.ToString();
        }

        #endregion ToString Override
    }
}
