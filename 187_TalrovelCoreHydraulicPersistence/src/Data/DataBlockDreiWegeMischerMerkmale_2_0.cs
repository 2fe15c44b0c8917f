/*
 * Declares the DreiWegeMischerMerkmale data block with the numbers 2 and 0. It holds the five keys
 * of the class registered with 1 and 0, plus the string key AntriebsArt. Each value is read and
 * written through the DataBlock base class after the constructor registers it.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Uses the same block name as DataBlockDreiWegeMischerMerkmale_1_0; only the two numbers and
    /// the extra key set the two classes apart.
    /// </summary>
    [DataBlockDefinition(2, 0, "DreiWegeMischerMerkmale")]
    public class DataBlockDreiWegeMischerMerkmale_2_0 : DataBlock
    {
        public double? FestgelegteVorlaufTemperatur
        {
            get { return GetValue<double?>("FestgelegteVorlaufTemperatur"); }
            set { SetValue("FestgelegteVorlaufTemperatur", value); }
        }

        public double? FestgelegteRücklaufTemperatur
        {
            get { return GetValue<double?>("FestgelegteRücklaufTemperatur"); }
            set { SetValue("FestgelegteRücklaufTemperatur", value); }
        }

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
        /// This is the one key missing from the 1, 0 class. It is a plain string, so this code
        /// limits it to no fixed set of values.
        /// </summary>
        public string AntriebsArt
        {
            get { return GetValue<string>("AntriebsArt"); }
            set { SetValue("AntriebsArt", value); }
        }

        /// <summary>
        /// Registers six keys, with AntriebsArt last, after the five shared with the 1, 0 class;
        /// the types match the getters' type arguments.
        /// </summary>
        public DataBlockDreiWegeMischerMerkmale_2_0()
        {
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            AddPropertyDefinition("AntriebsArt", typeof(String));
        }
    }
}
