namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of thermostat ventil with volumenstrom regler
    /// </summary>
    [DataBlockDefinition(1, 0, "ThermostatventilMitVolumenstromReglerMerkmale")]
    public class DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0" />
        ///     class.
        /// </summary>
        public DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0()
        {
            // This record adds Kv, setting and differential pressure fields in front of the same
            // six fields as ThermostatventilMerkmale, under identical key names.
            AddPropertyDefinition("KvSollWert", typeof(double?));
            AddPropertyDefinition("KvWert", typeof(double?));
            // Einstellwert is stored as a string, not a number, so any parsing happens outside
            // this record.
            AddPropertyDefinition("Einstellwert", typeof(string));
            // Differenzdruck is nullable; null means unset, while zero is a real stored pressure.
            AddPropertyDefinition("Differenzdruck", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("RegelDifferenz", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLinkThermostatKopf", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeIdThermostatKopf", typeof(string));
        }

        /// <summary>
        ///     Gets or sets KV soll wert
        /// </summary>
        public double? KvSollWert
        {
            // KvSollWert and KvWert are separate keys, so a stored value for one never fills in
            // the other.
            get => GetValue<double?>("KvSollWert");
            set => SetValue("KvSollWert", value);
        }

        /// <summary>
        ///     Gets or sets KV wert
        /// </summary>
        public double? KvWert
        {
            get => GetValue<double?>("KvWert");
            set => SetValue("KvWert", value);
        }

        /// <summary>
        ///     Gets or sets einstellwert
        /// </summary>
        public string Einstellwert
        {
            // Reads can return null or any text, since the record does not check the format.
            get => GetValue<string>("Einstellwert");
            set => SetValue("Einstellwert", value);
        }

        /// <summary>
        ///     Gets or sets differenz druck
        /// </summary>
        public double? Differenzdruck
        {
            get => GetValue<double?>("Differenzdruck");
            set => SetValue("Differenzdruck", value);
        }

        /// <summary>
        ///     Gets or sets festgelegter datanorm link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            // Accessor keys must match the names registered in the constructor exactly.
            get => GetValue<string>("FestgelegterDatanormLink");
            set => SetValue("FestgelegterDatanormLink", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte produktfolge id
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get => GetValue<string>("FestgelegteProduktfolgeId");
            set => SetValue("FestgelegteProduktfolgeId", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte bauteil id
        /// </summary>
        public string FestgelegteBauteilId
        {
            get => GetValue<string>("FestgelegteBauteilId");
            set => SetValue("FestgelegteBauteilId", value);
        }

        /// <summary>
        ///     Gets or sets regel differenz
        /// </summary>
        public double? RegelDifferenz
        {
            get => GetValue<double?>("RegelDifferenz");
            set => SetValue("RegelDifferenz", value);
        }

        /// <summary>
        ///     Gets or sets festgelegter datanorm link thermostat kopf
        /// </summary>
        public string FestgelegterDatanormLinkThermostatKopf
        {
            // The head link is kept apart from the valve body link under its own key.
            get => this.GetValue<string>("FestgelegterDatanormLinkThermostatKopf");
            set => this.SetValue("FestgelegterDatanormLinkThermostatKopf", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte produktfolge id thermostat kopf
        /// </summary>
        public string FestgelegteProduktfolgeIdThermostatKopf
        {
            get => this.GetValue<string>("FestgelegteProduktfolgeIdThermostatKopf");
            set => this.SetValue("FestgelegteProduktfolgeIdThermostatKopf", value);
        }
    }
}
