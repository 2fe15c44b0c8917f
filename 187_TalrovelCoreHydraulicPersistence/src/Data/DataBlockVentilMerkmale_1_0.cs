using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// This block is registered as "VentilMerkmale" version 1.0. It holds only the catalogue
    /// product references.
    /// </summary>
    [DataBlockDefinition(1, 0, "VentilMerkmale")]
    public class DataBlockVentilMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Festgelegter Link auf Datanorm Datensatz des ausgewählten kaufmännischen Bauteils
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des ausgewählten Katalogteiles.
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Bauteil Id des festgelegten kaufmännischen Bauteils.
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Versioning Funktion.
        /// </summary>
        public DataBlockVentilMerkmale_1_0()
        {
            // These three keys must match the nameof keys in the property accessors.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
