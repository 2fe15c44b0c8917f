namespace Talrovel.VDI3805.Blatt29.Records
{
    using Talrovel.VDI3805.Attributes;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;
    using System.Windows.Media;

    /// <summary>
    /// Der Satz enthält die querschnittsbezogenen Rohrdaten.
    /// satzart  710.01
    /// </summary>
    [VdiRecord(29, "710.01", "Querschnittsbezogene Rohrdaten (710.01)", "700")]
    public class QuerschnittsbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gets the parent record.
        /// </summary>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public Produktelemetdaten ParentRecord { get; }

        /// <summary>
        /// Nennmaß
        /// </summary>
        [Category("Satzdaten")]
        [Description("z.B. '15'")]
        [VdiDisplayName(3, "Nennmaß")]
        [VdiRequiredValue]
        public string Nennmaß { get; set; }

        /// <summary>
        /// Nenndruck
        /// </summary>
        [Category("Satzdaten")]
        [Description("z.B. '16'")]
        [VdiDisplayName(4, "Nenndruck")]
        public string Nenndruck { get; set; }

        /// <summary>
        /// Wanddicke
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Wanddicke")]
        [VdiRequiredValue]
        public double? Wanddicke { get; set; }

        /// <summary>
        /// Außendurchmesser
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bei runden Querschnitten sonst leer")]
        [VdiDisplayName(6, "Außendurchmesser Rohr")]
        public double? Außendurchmesser { get; set; }

        /// <summary>
        /// min. Biegeradius mit Biegekern
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer, falls nicht biegbar")]
        [VdiDisplayName(7, "min. Biegeradius mit Biegekern")]
        public double? BiegeradiusMitKern { get; set; }

        /// <summary>
        /// min. Biegeradius sonst
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer, falls nicht biegbar")]
        [VdiDisplayName(8, "min. Biegeradius sonst")]
        public double? BiegeradiusSonst { get; set; }

        /// <summary>
        /// min. Biegeschenkel
        /// </summary>
        [Category("Satzdaten")]
        [Description("systembedingter Minimalabstand zwischen zwei Bögen - gegebenen falls 0. - leer falls nicht biegbar")]
        [VdiDisplayName(9, "min. Biegeschenkel")]
        public double? Biegeschenkel { get; set; }

        /// <summary>
        /// max. zul. Überdruck
        /// </summary>
        [Category("Satzdaten")]
        [Description(">0, auf den Normaldruck zu addieren")]
        [VdiDisplayName(10, "max. zul. Überdruck")]
        public double? MaxÜberdruck { get; set; }

        /// <summary>
        /// max. zul. Unterdruck
        /// </summary>
        [Category("Satzdaten")]
        [Description(">0, vom Normaldruck zu abzuziehen")]
        [VdiDisplayName(11, "max. zul. Unterdruck")]
        public double? MaxUnterdruck { get; set; }

        /// <summary>
        /// max. zul. Dauer-Betriebsdruck
        /// </summary>
        [Category("Satzdaten")]
        [Description(">0, auf den Normaldruck zu addieren")]
        [VdiDisplayName(12, "max. zul. Dauer-Betriebsdruck")]
        public double? MaxBetriebsdruck { get; set; }

        /// <summary>
        /// min. zul. Dauer-Betriebstemperatur
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "min. zul. Dauer-Betriebstemperatur")]
        public double? MinBetriebstemperatur { get; set; }

        /// <summary>
        /// max. zul. Dauer-Betriebstemperatur
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "max. zul. Dauer-Betriebstemperatur")]
        public double? MaxBetriebstemperatur { get; set; }

        /// <summary>
        /// min. zul. Dauer-Außentemperatur
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "min. zul. Dauer-Außentemperatur")]
        public double? MinAußentemperatur { get; set; }

        /// <summary>
        /// max. zul. Dauer-Außentemperatur
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "max. zul. Dauer-Außentemperatur")]
        public double? MaxAußentemperatur { get; set; }

        /// <summary>
        /// Wärmeausdehnungskoeffizient
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Wärmeausdehnungskoeffizient Rohr")]
        public double? Wärmeausdehnungskoeffizient { get; set; }

        /// <summary>
        /// Druckfestigkeit
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Druckfestigkeit der äußeren Schicht")]
        public double? Druckfestigkeit { get; set; }

        /// <summary>
        /// Thermische Strahlungs-Emissionsgrad
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(19, "Emissionsgrad der äußeren Oberfläche")]
        public double? Emissionsgrad { get; set; }

        /// <summary>
        /// Außenhöhe
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(20, "Außenhöhe des Rohres")]
        public double? AussenHöhe { get; set; }

        /// <summary>
        /// Äußere Breite
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bleibt leer bei runden Querschnitten")]
        [VdiDisplayName(21, "Außenbreite des Rohres")]
        public double? AussenBreite { get; set; }

        /// <summary>
        /// Rohr/Kanal-Aufbau
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben/übereinander)")]
        [VdiDisplayName(22, "Rohr/Kanal-Aufbau")]
        public double? RohrKanalAufbau { get; set; }

        /// <summary>
        /// Gibt eine Zeichenfolge zurück, die dieses Objekt darstellt.
        /// </summary>
        /// <returns>
        /// Eine Zeichenfolge, die dieses Objekt darstellt.
        /// </returns>
        public override string ToString()
        {
            return $"Querschnittsbezogene Rohrdaten: {this.Nennmaß} x {this.Nenndruck}";
        }

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <value>
        /// The image.
        /// </value>
        public override ImageSource Image
        {
            get
            {
                return Icons.Icons.Tube;
            }
        }
    }
}
