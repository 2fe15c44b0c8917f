namespace Talrovel.VDI3805.Blatt45.Records
{
    using Attributes;
    using Talrovel.VDI3805.Enums;    
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// Satzart 710.06
    /// </summary>
    [VdiRecord(45,"710.06", "Urinal (710.06)", "700")]
    public class Urinal : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Unterscheidung in drei Varianten: mit Spülrand, ohne Spülrand und geschlossener Spülrand
        /// <para>Werte:
        /// - 1: mit Spülrand
        /// – 2: ohne Spülrand
        /// – 3: geschlossener Spülrand</para>
        /// </summary>

        [VdiDisplayName(3, "Variante")]
        [Category("Satzdaten")]
        [Description("1= mit Spülrand; 2= ohne Spülrand; 3= geschlossener Spülrand")]
        public int? Variante
        {
            get;
            set;
        }

        /// <summary>
        ///  Ausstattung mit einem Geruchsverschluss     
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(4, "mit Geruchsverschluss")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? MitGeruchsverschluss
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation der Art des Anschluss
        /// <para>Werte:
        /// - 1: ohne Geruchsverschluss
        /// - 2: mit Geruchsverschluss, Ablauf  senkrecht
        /// - 3: ohne Geruchsverschluss, Ablauf waagerecht
        /// - 4: mit Geruchsverschluss, Ablauf waagerecht
        /// - Unbesetzt, falls nicht zutreffend"</para>
        /// </summary>

        [VdiDisplayName(5, "Anschluss")]
        [Category("Satzdaten")]
        [Description("1= ohne Geruchsverschluss; 2= mit Geruchsverschluss, Ablauf  senkrecht; 3= ohne Geruchsverschluss, Ablauf waagerecht; 4= mit Geruchsverschluss, Ablauf waagerecht; Unbesetzt, falls nicht zutreffend")]
        public int? Anschluss
        {
            get;
            set;
        }

        /// <summary>
        /// Ausstattung mit einer Wasserspülung
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(6, "mit Wasserspülung")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? MitWasserspülung
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation ob ein visuelles Leitsystem (Zielhilfe) verfügbar ist
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(7, "Visuelles Leitsystem (Zielhilfe)")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? VisuellesLeitsystem
        {
            get;
            set;
        }

        /// <summary>
        /// Beschreibung der  optischen Zielhilfe.  
        /// <para>Beispiele für Zielhilfen sind: Fliege
        ///  - Kerze
        ///  - Fisch
        ///  - Sternenhimmel</para>
        /// </summary>

        [VdiDisplayName(8, "Beschreibung der Visuelles Leitsystem (Zielhilfe)")]
        [Category("Satzdaten")]
        [Description("z.B. Fliege, Kerze")]
        public string BeschreibungDerVisuellesLeitsystem
        {
            get;
            set;
        }

        /// <summary>
        /// Zulauf oben, hinten, ohne
        /// <para>Werte: "
        ///  1 = oben, 
        ///  2 = hinten
        ///  3 = ohne" </para>
        /// </summary>

        [VdiDisplayName(9, "Zulauf")]
        [Category("Satzdaten")]
        [Description("1 = oben; 2 = hinten; 3 = ohne")]
        public int? Zulauf
        {
            get;
            set;
        }

        /// <summary>
        /// Mit eingebautem elektronischen Spülsystem für die Spülung des Urinals
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(10, "mit integriertem elektronischen Spülsystem")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? MitIntegriertemElektronischenSpülsystem
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation, ob ein Urinal Deckel verfügbar ist
        /// </summary>

        [VdiDisplayName(11, "Urinal Deckel")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? UrinalDeckel
        {
            get;
            set;
        }

        /// <summary>
        /// Unsichtbar oder verdeckt des Urinals
        /// <para>Werte: "1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend" </para>
        /// </summary>

        [VdiDisplayName(12, "Befestigung")]
        [Category("Satzdaten")]
        [Description("1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend")]
        public int? Befestigung
        {
            get;
            set;
        }
    }
}
