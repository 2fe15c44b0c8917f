namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of hydraulik module thermo station
    /// </summary>
    [DataBlockDefinition(2, 1, "ThermoStationMerkmale")]
    public class DataBlockThermoStationMerkmale_2_1 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermoStationMerkmale_2_1" /> class.
        /// </summary>
        public DataBlockThermoStationMerkmale_2_1()
        {
            // Version 2.1 keeps every 2.0 field under the same name and only appends
            // HatÜberströmventil.
            AddPropertyDefinition("PwhTemperatur", typeof(double?));
            AddPropertyDefinition("IsVorrangschaltung", typeof(bool));
            AddPropertyDefinition("VorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("TweRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("HeizungsRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("TweLeistung", typeof(double?));
            AddPropertyDefinition("HeizungsLeistung", typeof(double?));
            AddPropertyDefinition("Inhalt", typeof(double?));
            AddPropertyDefinition("DatanormLink", typeof(string));
            AddPropertyDefinition("ProduktfolgeId", typeof(string));
            AddPropertyDefinition("BauteilId", typeof(string));
            AddPropertyDefinition("Spitzendurchfluss", typeof(double?));
            AddPropertyDefinition("Spreizung", typeof(double?));
            // HatÜberströmventil is non-nullable, so an unset value reads as false.
            AddPropertyDefinition("HatÜberströmventil", typeof(bool));
        }

        /// <summary>
        ///     Gets or sets pwh temperatur
        /// </summary>
        public double? PwhTemperatur
        {
            // Accessor keys must equal the registered names character for character, umlauts
            // included.
            get => GetValue<double?>("PwhTemperatur");
            set => SetValue("PwhTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether ist vorrangschaltung
        /// </summary>
        public bool IsVorrangschaltung
        {
            get => GetValue<bool>("IsVorrangschaltung");
            set => SetValue("IsVorrangschaltung", value);
        }

        /// <summary>
        ///     Gets or sets vorlauf temperatur
        /// </summary>
        public double? VorlaufTemperatur
        {
            get => GetValue<double?>("VorlaufTemperatur");
            set => SetValue("VorlaufTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets rücklauf temperatur
        /// </summary>
        public double? TweRücklaufTemperatur
        {
            // The Twe key keeps the 2.0 spelling, which differs from the 1.0 RücklaufTemperatur.
            get => GetValue<double?>("TweRücklaufTemperatur");
            set => SetValue("TweRücklaufTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets heizungs rücklauf temperatur
        /// </summary>
        public double? HeizungsRücklaufTemperatur
        {
            get => GetValue<double?>("HeizungsRücklaufTemperatur");
            set => SetValue("HeizungsRücklaufTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets leistung
        /// </summary>
        public double? TweLeistung
        {
            // The Twe key keeps the 2.0 spelling, which differs from the 1.0 Leistung.
            get => GetValue<double?>("TweLeistung");
            set => SetValue("TweLeistung", value);
        }

        /// <summary>
        ///     Gets or sets heizungs leistung
        /// </summary>
        public double? HeizungsLeistung
        {
            get => GetValue<double?>("HeizungsLeistung");
            set => SetValue("HeizungsLeistung", value);
        }

        /// <summary>
        ///     Gets or sets inhalt
        /// </summary>
        public double? Inhalt
        {
            get => GetValue<double?>("Inhalt");
            set => SetValue("Inhalt", value);
        }

        /// <summary>
        ///     Gets or sets datanorm link
        /// </summary>
        public string DatanormLink
        {
            get => GetValue<string>("DatanormLink");
            set => SetValue("DatanormLink", value);
        }

        /// <summary>
        ///     Gets or sets produktfolge id
        /// </summary>
        public string ProduktfolgeId
        {
            get => GetValue<string>("ProduktfolgeId");
            set => SetValue("ProduktfolgeId", value);
        }

        /// <summary>
        ///     Gets or sets bauteil id
        /// </summary>
        public string BauteilId
        {
            get => GetValue<string>("BauteilId");
            set => SetValue("BauteilId", value);
        }

        /// <summary>
        ///     Gets or sets spitzendurchfluss
        /// </summary>
        public double? Spitzendurchfluss
        {
            get => GetValue<double?>("Spitzendurchfluss");
            set => SetValue("Spitzendurchfluss", value);
        }

        /// <summary>
        ///     Gets or sets spreizung
        /// </summary>
        public double? Spreizung
        {
            get => GetValue<double?>("Spreizung");
            set => SetValue("Spreizung", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether hatÜberströmventil
        /// </summary>
        public bool HatÜberströmventil
        {
            // The this. prefix changes nothing; the key must still match the registered name with
            // its umlauts.
            get => this.GetValue<bool>("HatÜberströmventil");
            set => this.SetValue("HatÜberströmventil", value);
        }
    }
}
