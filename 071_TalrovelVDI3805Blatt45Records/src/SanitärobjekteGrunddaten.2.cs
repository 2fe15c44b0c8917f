/*
 * Models the sheet 45 record 700 for sanitary objects on top of the Blatt01 Bauteildaten record
 * and adds fields 4 to 23. These cover the type code, product text, dimensions, drain capacity,
 * electrical supply data, monitoring, robustness and colour. Attributes give each property its
 * field position, display name, optional unit and property-grid category. The record passes "110"
 * as its fourth VdiRecord argument, while the 710.xx and 720 records name "700", this record's own
 * code. As shown, each getter returns null, each setter stores nothing, and ToString returns null.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Sanitärobjekte Grunddaten (700)
    /// </summary>
    [VdiRecord(45, "700", "Sanitärobjekte Grunddaten (700)", "110", true, false)]
    public class SanitärobjekteGrunddaten : Blatt01.Bauteildaten
    {
        /// <summary>
        /// 1 bis 12 Siehe Tabelle 1
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 bis 12 Siehe Tabelle 1")]
        [VdiDisplayName(4, "Art des Sanitärobjekte/Anschlusseinheit", false)]
        public int? ArtDesSanitärobjekteAnschlusseinheit
        {
            // Valid codes are 1 to 12 per the referenced table; the nullable int keeps an empty
            // field apart from any code.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Fritztext
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Produktbeschreibung", false)]
        public string Produktbeschreibung
        {
            // Free product text with no Description attribute, so a property grid shows no help
            // text for it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// > 0
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0")]
        [VdiDisplayName(6, "Breite", "mm", false)]
        public double? Breite
        {
            // Width, depth and height are in millimetres, per the unit argument of VdiDisplayName,
            // and must be greater than 0; nothing in this class enforces that bound.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// >0
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0")]
        [VdiDisplayName(7, "Tiefe", "mm", false)]
        public double? Tiefe
        {
            // The summary reads ">0", but a property grid shows the Description text "> 0".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// > 0
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0")]
        [VdiDisplayName(8, "Höhe", "mm", false)]
        public double? Höhe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// > 0 z.B. Rundwaschanlage
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0 z.B. Rundwaschanlage")]
        [VdiDisplayName(9, "Durchmesser", "mm", false)]
        public double? Durchmesser
        {
            // Meant for round objects such as the example; this class does not tie it to Breite or
            // Tiefe.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// > 0,00 z. B. 0,85
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0,00 z. B. 0,85")]
        [VdiDisplayName(10, "Max. Ablaufleistung (DU)", "l/s", false)]
        public double? MaxAblaufleistung
        {
            // Litres per second as a double; the example 0,85 is written with a decimal comma and
            // corresponds to 0.85.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(11, "Antibakteriell", false)]
        public int? Antibakteriell
        {
            // Yes/no fields here use 0 and 1 in a nullable int rather than a bool, so null (left
            // empty) stays distinct from 0 = nein.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(12, "Elektrischer Anschluss", false)]
        public int? ElektrischerAnschluss
        {
            // The voltage, voltage-type, limit and frequency fields that follow describe this
            // electrical connection.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// z. B. 24, 110, 230
        /// </summary>
        [Category("Satzdaten")]
        [Description("z. B. 24, 110, 230")]
        [VdiDisplayName(13, "Nenn-/ Betriebsspannung für Sanitärobjekte/ Anschlusseinheit", "V", false)]
        public double? NennBetriebsspannung
        {
            // Voltage in volts as a double, for example 230; its kind (AC, DC or mixed) is coded
            // separately in ArtDerNennBetriebsspannung.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 1 = Wechselspannung (AC); 2 = Gleichspannung (DC); 3 = Mischspannung (AC/DC); Unbesetzt, falls nicht zutreffend
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = Wechselspannung (AC); 2 = Gleichspannung (DC); 3 = Mischspannung (AC/DC); Unbesetzt, falls nicht zutreffend")]
        [VdiDisplayName(14, "Art der Nenn-/ Betriebsspannung", false)]
        public int? ArtDerNennBetriebsspannung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// untere Funktionsgrenze
        /// </summary>
        [Category("Satzdaten")]
        [Description("untere Funktionsgrenze")]
        [VdiDisplayName(15, "min. Betriebsspannung", "V", false)]
        public double? MinBetriebsspannung
        {
            // Lower operating limit in volts; this class does not check that it stays at or below
            // MaxBetriebsspannung or that NennBetriebsspannung lies between the two.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// obere Funktionsgrenze
        /// </summary>
        [Category("Satzdaten")]
        [Description("obere Funktionsgrenze")]
        [VdiDisplayName(16, "max. Betriebsspannung", "V", false)]
        public double? MaxBetriebsspannung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 1 = 50; 2 = 60; 3 = 50 / 60; 4 = sonstige; Unbesetzt, falls nicht zutreffend
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = 50; 2 = 60; 3 = 50 / 60; 4 = sonstige; Unbesetzt, falls nicht zutreffend")]
        [VdiDisplayName(17, "Nennfrequenz (nach DIN IEC 38) bezogen auf Feld Nenn-/ Betriebsspannung", "Hz", false)]
        public int? Nennfrequenz
        {
            // The Hz unit belongs to the decoded value, not the stored number: code 3 means 50 /
            // 60 Hz, not 3 Hz, and code 4 stands for any other frequency.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// z. B. IP 54 (DIN EN 60529)
        /// </summary>
        [Category("Satzdaten")]
        [Description("z. B. IP 54 (DIN EN 60529)")]
        [VdiDisplayName(18, "Schutzart Elektrisch", false)]
        public string SchutzartElektrisch
        {
            // The protection class is stored as text such as "IP 54", not as a number.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(19, "Anschluss an GLT, GA", false)]
        public int? AnschlussAnGlt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// > 0
        /// </summary>
        [Category("Satzdaten")]
        [Description("> 0")]
        [VdiDisplayName(20, "Masse (Netto)", "kg", false)]
        public double? Masse
        {
            // Net mass in kilograms; it must be greater than 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = keine; 1 = Temperatur; 2 = Druck; 3 = Durchfluss; 4 = Zeit/Intervall; 5= Datum; 6 = Fließgeschwindigkeit; 7 = sonstige; Unbesetzt, falls nicht zutreffend
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = keine; 1 = Temperatur; 2 = Druck; 3 = Durchfluss; 4 = Zeit/Intervall; 5 = Datum; 6 = Fließgeschwindigkeit; 7 = sonstige; Unbesetzt, falls nicht zutreffend")]
        [VdiDisplayName(21, "Funktion ‘Monitoring‘", false)]
        public int? FunktionMonitoring
        {
            // Holds a single code from 0 to 7, where 0 means no monitoring and null means the
            // field is empty.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(22, "Vandalensicherheit", false)]
        public int? Vandalensicherheit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Keramikweiß
        /// </summary>
        [Category("Satzdaten")]
        [Description("Keramikweiß")]
        [VdiDisplayName(23, "Farbe", false)]
        public string Farbe
        {
            // Colour is free text; the summary gives a sample value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Overrides ToString and returns null, so code that calls ToString on this record gets
        /// null in place of any inherited text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
