/*
 * Defines a persisted data block made of a fixed set of named, typed values. Each value is read
 * and written only through the base DataBlock's GetValue and SetValue, using a string key. The
 * constructor registers each key with its CLR type, and each property then wraps one key. The same
 * literal therefore appears once in the getter, once in the setter and once in the constructor, so
 * renaming an entry means changing all three together. No property here checks or converts its
 * value.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute binds this class to the block name FettAbscheiderMerkmale with the numbers 1
    /// and 0, which match the _1_0 suffix of the class name.
    /// </summary>
    [DataBlockDefinition(1, 0, "FettAbscheiderMerkmale")]
    public class DataBlockFettAbscheiderMerkmale_1_0 : DataBlock
    {
        public double? GemessenerQs
        { 
            get { return GetValue<double?>("GemessenerQs"); }
            set { SetValue("GemessenerQs", value); } 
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
        /// Declared as int?, so meals per day are whole counts, while BetriebsstundenProTag below
        /// is double? and can hold fractions such as 7.5.
        /// </summary>
        public int? MahlzeitenProTag
        {
            get { return GetValue<int?>("MahlzeitenProTag"); }
            set { SetValue("MahlzeitenProTag", value); }
        }

        public double? BetriebsstundenProTag
        {
            get { return GetValue<double?>("BetriebsstundenProTag"); }
            set { SetValue("BetriebsstundenProTag", value); }
        }

        /// <summary>
        /// The Id properties hold plain strings; this class neither looks them up nor validates
        /// them.
        /// </summary>
        public string KüchenArtId
        {
            get { return GetValue<string>("KüchenArtId"); }
            set { SetValue("KüchenArtId", value); }
        }

        public string ErschwernisFaktorDichteFdId

        {
            get { return GetValue<string>("ErschwernisFaktorDichteFdId"); }
            set { SetValue("ErschwernisFaktorDichteFdId", value); }
        }

        public string ErschwernisFaktorTemperaturFtId

        {
            get { return GetValue<string>("ErschwernisFaktorTemperaturFtId"); }
            set { SetValue("ErschwernisFaktorTemperaturFtId", value); }
        }

        public string ErschwernisFaktorReinigungFrId

        {
            get { return GetValue<string>("ErschwernisFaktorReinigungFrId"); }
            set { SetValue("ErschwernisFaktorReinigungFrId", value); }
        }

        /// <summary>
        /// Registers all ten entries, in an order that differs from the property declarations; each
        /// registered type matches the type argument its accessor passes to GetValue.
        /// </summary>
        public DataBlockFettAbscheiderMerkmale_1_0()
        {
            AddPropertyDefinition("GemessenerQs", typeof(double?));
            AddPropertyDefinition("MahlzeitenProTag", typeof(int?));
            AddPropertyDefinition("BetriebsstundenProTag", typeof(double?));
            AddPropertyDefinition("ErschwernisFaktorDichteFdId", typeof(string));
            AddPropertyDefinition("ErschwernisFaktorTemperaturFtId", typeof(string));
            AddPropertyDefinition("ErschwernisFaktorReinigungFrId", typeof(string));
            AddPropertyDefinition("KüchenArtId", typeof(string));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
