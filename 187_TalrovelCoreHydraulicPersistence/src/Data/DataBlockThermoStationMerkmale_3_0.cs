namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of hydraulik module thermo station
    /// </summary>
    [DataBlockDefinition(3, 0, "ThermoStationMerkmale")]
    public class DataBlockThermoStationMerkmale_3_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermoStationMerkmale_3_0" /> class.
        /// </summary>
        public DataBlockThermoStationMerkmale_3_0()
        {
            // Version 3.0 keeps all 2.1 fields and appends four IstExternerWert flags.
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
            AddPropertyDefinition("HatÜberströmventil", typeof(bool));
            // There is a flag for VorlaufTemperatur but no separate one per return temperature;
            // RücklaufTemperaturIstExternerWert covers both TweRücklaufTemperatur and
            // HeizungsRücklaufTemperatur.
            AddPropertyDefinition("VorlaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("RücklaufTemperaturIstExternerWert", typeof(bool));
            // In the same way, one LeistungIstExternerWert flag stands for both TweLeistung and
            // HeizungsLeistung.
            AddPropertyDefinition("LeistungIstExternerWert", typeof(bool));
            // All four flags are plain bools, so an unset flag reads as false.
            AddPropertyDefinition("InhaltIstExternerWert", typeof(bool));
        }

        /// <summary>
        ///     Gets or sets pwh temperatur
        /// </summary>
        public double? PwhTemperatur
        {
            // Accessor keys must match the registered names exactly.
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
            // The value read here may be paired with VorlaufTemperaturIstExternerWert further down
            // in this record.
            get => GetValue<double?>("VorlaufTemperatur");
            set => SetValue("VorlaufTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets rücklauf temperatur
        /// </summary>
        public double? TweRücklaufTemperatur
        {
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
            get => this.GetValue<bool>("HatÜberströmventil");
            set => this.SetValue("HatÜberströmventil", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether vorlauf temperatur ist externer wert
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            // These flag keys must match the names registered in the constructor, umlauts
            // included.
            get => this.GetValue<bool>("VorlaufTemperaturIstExternerWert");
            set => this.SetValue("VorlaufTemperaturIstExternerWert", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether rücklauf temperatur ist externer wert
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            // This one flag applies to both return temperature fields of this record.
            get => this.GetValue<bool>("RücklaufTemperaturIstExternerWert");
            set => this.SetValue("RücklaufTemperaturIstExternerWert", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether leistung ist externer wert
        /// </summary>
        public bool LeistungIstExternerWert
        {
            // This one flag applies to both output fields of this record.
            get => this.GetValue<bool>("LeistungIstExternerWert");
            set => this.SetValue("LeistungIstExternerWert", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether inhalt ist externer wert
        /// </summary>
        public bool InhaltIstExternerWert
        {
            get => this.GetValue<bool>("InhaltIstExternerWert");
            set => this.SetValue("InhaltIstExternerWert", value);
        }
    }
}
