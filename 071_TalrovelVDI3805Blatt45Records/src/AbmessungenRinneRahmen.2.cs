namespace Talrovel.VDI3805.Blatt45.Records
{
    using Attributes;
    using Talrovel.VDI3805.Enums;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// Satzart 710.14
    /// </summary>
    [VdiRecord(45, "710.14", "Abmessungen Rinne/Rahmen (710.14)", "700.10")]
    public class AbmessungenRinneRahmen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Vom Hersteller vergebener Produktname des Rinnenrahmens oder Wells   
        /// </summary>

        [VdiDisplayName(3, "Produktbezeichnung")]
        [Category("Satzdaten")]
        public string Produktbezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Beschreibung der Bauform in Anlehnung an DIN 4044 Dachablauftechnik und an DIN V 18032-4 Sport- und Spielflächen   
        /// <para>Beispiel: Verbindungsstück 90 Grad</para>
        /// </summary>

        [VdiDisplayName(4, "Beschreibung Bauform")]
        [Category("Satzdaten")]
        [Description("z.B. Verbindungsstück 90 Grad")]
        public string BeschreibungBauform
        {
            get;
            set;
        }

        /// <summary>
        /// Einbaumaß: maximale Länge
        /// <para>Einheit: mm</para>
        /// </summary>

        [VdiDisplayName(5, "max. Einbaulänge", "mm")]
        [Category("Satzdaten")]
        public double? Max
        {
            get;
            set;
        }

        /// <summary>
        /// Einbaumaß: minimale Länge
        /// <para>Einheit: mm</para>
        /// </summary>

        [VdiDisplayName(6, "min. Einbaulänge", "mm")]
        [Category("Satzdaten")]
        public double? Min
        {
            get;
            set;
        }

        /// <summary>
        /// Breite
        /// <para>Einheit: mm  
        /// Beschreibung: Lichte Länge</para>
        /// </summary>

        [VdiDisplayName(7, "Einbaubreite", "mm")]
        [Category("Satzdaten")]
        [Description("Lichte Länge")]
        public double? Einbaubreite
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt an, wie sinnvoll die Längen zu kürzende bzw. zu kürzen ist   
        /// <para>Werte: 
        ///  – beliebig kürzbar
        /// – =   0 (Null) nicht kürzbar 
        /// – >   0 (Null) minimale abtrennbare Länge</para>
        /// </summary>

        [VdiDisplayName(8, "Längen kürzbar")]
        [Category("Satzdaten")]
        [Description("Leer: beliebig kürzbar =   0: nicht kürzbar >   0: minimale abtrennbare Länge")]
        public int? LängenKürzbar
        {
            get;
            set;
        }

        /// <summary>
        /// Aufkantung  der Rinne
        /// <para>Werte: 
        /// – 1 = ohne Aufkantung
        /// – 2 = Aufkantung hinten
        /// – 3 = Aufkantung hinten und links
        /// – 4 = Aufkantung hinten und rechts 
        /// – 5 =  Aufkantung  hinten, links und rechts</para>
        /// </summary>

        [VdiDisplayName(9, "Aufkantung")]
        [Category("Satzdaten")]
        [Description("1 = ohne Aufkantung; 2 = Aufkantung hinten; 3 = Aufkantung hinten und links; 4 = Aufkantung hinten und rechts; 5 = Aufkantung hinten, links und rechts")]
        public int? Aufkantung
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation ob die Rost im Lieferumfang enthalten ist
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(10, "Rost im Lieferumfang enthalten")]
        [Category("Satzdaten")]
        [Description("0 = Nein; 1 = ja")]
        public int? RostImLieferumfangEnthalten
        {
            get;
            set;
        }

    }
}
