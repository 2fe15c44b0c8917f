#pragma warning disable CS0108
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of hydraulik module thermo station
    /// </summary>
    [DataBlockDefinition(1, 0, "ThermoStationMerkmale")]
    public class DataBlockThermoStationMerkmale_1_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermoStationMerkmale_1_0" /> class.
        /// </summary>
        public DataBlockThermoStationMerkmale_1_0()
        {
            // This 1.0 record keeps a single return temperature and a single output; later
            // versions split both into drinking-water and heating values.
            AddPropertyDefinition("PwhTemperatur", typeof(double?));
            // IsVorrangschaltung is a plain bool, so an unset value reads as false rather than
            // null, unlike the nullable fields around it.
            AddPropertyDefinition("IsVorrangschaltung", typeof(bool));
            AddPropertyDefinition("VorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("RücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("Leistung", typeof(double?));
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
            // Accessor keys must match the names registered in the constructor exactly, umlauts
            // included.
            get => GetValue<double?>("PwhTemperatur");
            set => SetValue("PwhTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether ist vorrangschaltung
        /// </summary>
        public bool IsVorrangschaltung
        {
            // Since the type is non-nullable, false cannot be told apart from never set.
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
        public double? RücklaufTemperatur
        {
            get => GetValue<double?>("RücklaufTemperatur");
            set => SetValue("RücklaufTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets leistung
        /// </summary>
        public double? Leistung
        {
            get => GetValue<double?>("Leistung");
            set => SetValue("Leistung", value);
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
