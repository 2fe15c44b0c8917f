#pragma warning disable CS0108
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of hydraulik module thermo box
    /// </summary>
    [DataBlockDefinition(1, 0, "ThermoBoxMerkmale")]
    public class DataBlockThermoBoxMerkmale_1_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermoBoxMerkmale_1_0" /> class.
        /// </summary>
        public DataBlockThermoBoxMerkmale_1_0()
        {
            // These key strings are the stored field names of the ThermoBoxMerkmale 1.0 record, so
            // renaming one here or in a property breaks the match between definition and accessor.
            AddPropertyDefinition("FestgelegteAnzahlGeräteSpitzenlast", typeof(int?));
            AddPropertyDefinition("FestgelegteAnzahlGeräteZirkulation", typeof(int?));
            AddPropertyDefinition("FestgelegteTemperaturSpreizung", typeof(double?));
            AddPropertyDefinition("FestgelegtePwhTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteLeistung", typeof(double?));
            // The three string fields hold product and component identifiers and may be null when
            // no product is fixed.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }

        /// <summary>
        ///     Gets or sets festgelegte Anzahl geräte spitzenlast
        /// </summary>
        public int? FestgelegteAnzahlGeräteSpitzenlast
        {
            // The key passed to GetValue must match the name registered in the constructor
            // exactly, including the umlaut, or the lookup fails.
            get => GetValue<int?>("FestgelegteAnzahlGeräteSpitzenlast");
            set => SetValue("FestgelegteAnzahlGeräteSpitzenlast", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte anzahl geräte zirkulation
        /// </summary>
        public int? FestgelegteAnzahlGeräteZirkulation
        {
            get => GetValue<int?>("FestgelegteAnzahlGeräteZirkulation");
            set => SetValue("FestgelegteAnzahlGeräteZirkulation", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte temperatur spreizung
        /// </summary>
        public double? FestgelegteTemperaturSpreizung
        {
            // Nullable doubles let an unset value stay null instead of defaulting to zero, so zero
            // remains a real setting.
            get => GetValue<double?>("FestgelegteTemperaturSpreizung");
            set => SetValue("FestgelegteTemperaturSpreizung", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte pwh temperatur
        /// </summary>
        public double? FestgelegtePwhTemperatur
        {
            get => GetValue<double?>("FestgelegtePwhTemperatur");
            set => SetValue("FestgelegtePwhTemperatur", value);
        }

        /// <summary>
        ///     Gets or sets festgelegte leistung
        /// </summary>
        public double? FestgelegteLeistung
        {
            get => GetValue<double?>("FestgelegteLeistung");
            set => SetValue("FestgelegteLeistung", value);
        }

        /// <summary>
        ///     Gets or sets festgelegter datanorm link
        /// </summary>
        public string FestgelegterDatanormLink
        {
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
    }
}
