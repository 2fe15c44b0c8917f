#pragma warning disable CS0108
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    using Talrovel.Core.IronPersistence.Data;

    /// <summary>
    ///     Filter variables of hydraulik module thermo box
    /// </summary>
    [DataBlockDefinition(2, 0, "ThermoBoxMerkmale")]
    public class DataBlockThermoBoxMerkmale_2_0 : DataBlock
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataBlockThermoBoxMerkmale_2_0" /> class.
        /// </summary>
        public DataBlockThermoBoxMerkmale_2_0()
        {
            // Version 2.0 repeats every 1.0 field under the same names and adds only ZubehörLinks,
            // so values shared with 1.0 keep their keys.
            AddPropertyDefinition("FestgelegteAnzahlGeräteSpitzenlast", typeof(int?));
            AddPropertyDefinition("FestgelegteAnzahlGeräteZirkulation", typeof(int?));
            AddPropertyDefinition("FestgelegteTemperaturSpreizung", typeof(double?));
            AddPropertyDefinition("FestgelegtePwhTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteLeistung", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // ZubehörLinks is a single string, so any number of accessory links must be packed
            // into this one value.
            AddPropertyDefinition("ZubehörLinks", typeof(string));
        }

        /// <summary>
        ///     Gets or sets festgelegte Anzahl geräte spitzenlast
        /// </summary>
        public int? FestgelegteAnzahlGeräteSpitzenlast
        {
            // Each accessor key must stay identical to the name registered in the constructor,
            // umlauts included.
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

        /// <summary>
        ///     Gets or sets zubehör links
        /// </summary>
        public string ZubehörLinks
        {
            // Reads of ZubehörLinks can return null when no accessory link was stored.
            get => GetValue<string>("ZubehörLinks");
            set => SetValue("ZubehörLinks", value);
        }
    }
}
