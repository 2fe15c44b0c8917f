/*
 * Stores the feature block of a drinking-water distributor: one nullable KV value and three
 * strings naming the chosen catalogue part and commercial part. Each value is read and written
 * through the DataBlock base class's GetValue and SetValue, keyed by the property's name. The
 * constructor registers each key with its type.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The numbers 1 and 0 match the _1_0 suffix of the class name, and the string gives the block
    /// name.
    /// </summary>
    [DataBlockDefinition(1, 0, "TrinkwasserVerteilerMerkmale")]
    public class DataBlockTrinkwasserVerteilerMerkmale_1_0 : DataBlock
    {

        /// <summary>
        /// Der KV-Wert
        /// </summary>
        public double? KvWert
        {
            // nameof yields the string "KvWert", the same string the constructor registers as a
            // literal. Renaming only the property would change this key but leave the registered
            // literal as it is.
            get { return GetValue<double?>(nameof(KvWert)); }
            set { SetValue(nameof(KvWert), value); }
        }

        /// <summary>
        /// Link auf Datanorm Datensatz des ausgewählten Katalogteiles.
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
        public DataBlockTrinkwasserVerteilerMerkmale_1_0()
        {
            // typeof(double?) matches the GetValue<double?> and SetValue calls above, so the
            // registered type and the accessed type agree.
            AddPropertyDefinition("KvWert", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
