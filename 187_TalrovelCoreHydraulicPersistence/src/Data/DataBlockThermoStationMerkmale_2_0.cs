namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of hydraulik module thermo station
    /// </summary>
    [DataBlockDefinition(2, 0, "ThermoStationMerkmale")]
    public class DataBlockThermoStationMerkmale_2_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermoStationMerkmale_2_0" /> class.
        /// </summary>
        public DataBlockThermoStationMerkmale_2_0()
        {
            // Version 2.0 drops the 1.0 keys RücklaufTemperatur and Leistung and adds separate Twe
            // and Heizungs fields, so those values cannot be read by name from a 1.0 record.
            AddPropertyDefinition("PwhTemperatur", typeof(double?));
            AddPropertyDefinition("IsVorrangschaltung", typeof(bool));
            AddPropertyDefinition("VorlaufTemperatur", typeof(double?));
            // TweRücklaufTemperatur takes the place of the single 1.0 return temperature; its doc
            // text still says only rücklauf temperatur.
            AddPropertyDefinition("TweRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("HeizungsRücklaufTemperatur", typeof(double?));
            // TweLeistung takes the place of the single 1.0 output; its doc text still says only
            // leistung.
            AddPropertyDefinition("TweLeistung", typeof(double?));
            AddPropertyDefinition("HeizungsLeistung", typeof(double?));
            AddPropertyDefinition("Inhalt", typeof(double?));
            AddPropertyDefinition("DatanormLink", typeof(string));
            AddPropertyDefinition("ProduktfolgeId", typeof(string));
            AddPropertyDefinition("BauteilId", typeof(string));
            AddPropertyDefinition("Spitzendurchfluss", typeof(double?));
            AddPropertyDefinition("Spreizung", typeof(double?));
        }

        /// <summary>
        ///     Gets or sets pwh temperatur
        /// </summary>
        public double? PwhTemperatur
        {
            // Each key string must match the name registered in the constructor exactly, or the
            // accessor does not find its value.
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
            // This key differs from the 1.0 name RücklaufTemperatur, so keep it as written.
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
            // This key differs from the 1.0 name Leistung, so keep it as written.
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
    }
}
