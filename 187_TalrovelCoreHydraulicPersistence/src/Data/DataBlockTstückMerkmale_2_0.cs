/*
 * Stores the second numbered layout of the TstückMerkmale block. It has the same branch index and
 * three part identifiers as DataBlockTstückMerkmale_1_0, plus a nullable branch angle. Each
 * property keeps its value in the DataBlock base class under its own name. The constructor
 * registers all five names with their types.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// This class shares the block name "TstückMerkmale" with DataBlockTstückMerkmale_1_0; the
    /// first number here is 2 instead of 1.
    /// </summary>
    [DataBlockDefinition(2, 0, "TstückMerkmale")]
    public class DataBlockTstückMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Index Abzweig
        /// </summary>
        public int? IndexVonAbzweig
        {
            get { return this.GetValue<int?>(nameof(IndexVonAbzweig)); }
            set { this.SetValue(nameof(IndexVonAbzweig), value); }
        }

        /// <summary>
        /// Der Abzweigswinkel
        /// </summary>
        public double? AbzweigWinkel
        {
            // AbzweigWinkel is the only member missing from the 1_0 layout. Because it is a
            // double?, it can hold null.
            get { return GetValue<double?>(nameof(AbzweigWinkel)); }
            set { SetValue(nameof(AbzweigWinkel), value); }
        }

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
        public DataBlockTstückMerkmale_2_0()
        {
            AddPropertyDefinition("IndexVonAbzweig", typeof(int?));
            // AbzweigWinkel is registered second, between the index and the part identifiers, with
            // typeof(double?) to match the GetValue<double?> call. This literal must stay
            // identical to the name that nameof(AbzweigWinkel) produces, or the two keys no longer
            // line up.
            AddPropertyDefinition("AbzweigWinkel", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
