/*
 * Declares the DruckentwässerungAnfangsÜbergabePunktMerkmale data block with the numbers 1 and 0.
 * It holds only the three string keys that every other block in this document also registers. Each
 * property reads and writes its key through the DataBlock base class.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The block name repeats the class name without the _1_0 suffix, umlauts included.
    /// </summary>
    [DataBlockDefinition(1, 0, "DruckentwässerungAnfangsÜbergabePunktMerkmale")]
    public class DataBlockDruckentwässerungAnfangsÜbergabePunktMerkmale_1_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Registers the three keys with typeof(String), the same type as the string the properties
        /// use.
        /// </summary>
        public DataBlockDruckentwässerungAnfangsÜbergabePunktMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
        }
    }
}
