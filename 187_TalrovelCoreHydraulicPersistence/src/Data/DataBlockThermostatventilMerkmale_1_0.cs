namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of thermostat ventil
    /// </summary>
    [DataBlockDefinition(1, 0, "ThermostatventilMerkmale")]
    public class DataBlockThermostatventilMerkmale_1_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermostatventilMerkmale_1_0" /> class.
        /// </summary>
        public DataBlockThermostatventilMerkmale_1_0()
        {
            // The thermostat valve record stores a product link for the valve body and a second
            // one, under the ThermostatKopf keys, for the head.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // RegelDifferenz is nullable, so null means unset and zero remains a real value.
            AddPropertyDefinition("RegelDifferenz", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLinkThermostatKopf", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeIdThermostatKopf", typeof(string));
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
            // The ThermostatKopf key is separate from the valve body key, so the two links never
            // overwrite each other.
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
