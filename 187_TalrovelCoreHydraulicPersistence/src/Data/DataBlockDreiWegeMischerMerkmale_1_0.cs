/*
 * Declares the data block registered as DreiWegeMischerMerkmale with the numbers 1 and 0. It holds
 * two nullable double values and three string keys. Each property reads and writes its key through
 * the DataBlock base class, and the constructor registers all five keys with their types.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    [DataBlockDefinition(1, 0, "DreiWegeMischerMerkmale")]
    public class DataBlockDreiWegeMischerMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// A nullable double, so it can be left null. It is paired with
        /// FestgelegteRücklaufTemperatur below, whose key contains ü and must keep that character
        /// in the getter, the setter and the registration.
        /// </summary>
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
        /// Registers the same five keys the properties use, in the same order. The class registered
        /// under the same name with 2 and 0 repeats these keys and adds AntriebsArt.
        /// </summary>
        public DataBlockDreiWegeMischerMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
        }
    }
}
