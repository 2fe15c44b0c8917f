using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// This is version 1.0 of "TstückMerkmale". DataBlockTstückMerkmale_2_0 uses the same name with
    /// version 2.0, so both classes must keep their own version numbers.
    /// </summary>
    [DataBlockDefinition(1, 0, "TstückMerkmale")]
    public class DataBlockTstückMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Index Abzweig
        /// </summary>
        public int? IndexVonAbzweig
        {
            // Nullable, so a tee without a chosen branch index stores null rather than 0. A value
            // of 0 would be indistinguishable from the first branch.
            get { return this.GetValue<int?>(nameof(IndexVonAbzweig)); }
            set { this.SetValue(nameof(IndexVonAbzweig), value); }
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
        public DataBlockTstückMerkmale_1_0()
        {
            // This is the 1.0 key set. It has no AbzweigWinkel, so a block read as 1.0 carries no
            // branch angle.
            AddPropertyDefinition("IndexVonAbzweig", typeof(int?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
