/*
 * A typed view over a DataBlock that stores its values under string keys through GetValue and
 * SetValue. The constructor registers all sixteen keys. The attribute tags the class with 1 and 0
 * and the name "EntnahmeSpülventilMerkmale". Four leading keys (IsRegelungHinzugefügt,
 * RegelungsTyp, DurchflussMengenBegrenzer and DurchflussMengenBegrenzerDefault) come first. They
 * are followed by twelve keys that match the first twelve of
 * DataBlockEinzelVerbraucherMerkmale_2_0 in name and type.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The 2, 0 class below uses the same name and adds three keys.
    /// </summary>
    [DataBlockDefinition(1, 0, "EntnahmeSpülventilMerkmale")]
    public class DataBlockEntnahmeSpülventilMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// bool? can hold null as a third state. IstSpülrelevant further down is plain bool and
        /// cannot.
        /// </summary>
        public bool? IsRegelungHinzugefügt
        {
            get { return GetValue<bool?>("IsRegelungHinzugefügt"); }
            set { SetValue("IsRegelungHinzugefügt", value); }
        }

        public string RegelungsTyp
        {
            get { return GetValue<string>("RegelungsTyp"); }
            set { SetValue("RegelungsTyp", value); }
        }

        /// <summary>
        /// DurchflussMengenBegrenzer and DurchflussMengenBegrenzerDefault are separate string keys;
        /// this class sets neither from the other.
        /// </summary>
        public string DurchflussMengenBegrenzer
        {
            get { return GetValue<string>("DurchflussMengenBegrenzer"); }
            set { SetValue("DurchflussMengenBegrenzer", value); }
        }

        public string DurchflussMengenBegrenzerDefault
        {
            get { return GetValue<string>("DurchflussMengenBegrenzerDefault"); }
            set { SetValue("DurchflussMengenBegrenzerDefault", value); }
        }

        /// <summary>
        /// From here on, each key and type matches the same-named key in
        /// DataBlockEinzelVerbraucherMerkmale_2_0.
        /// </summary>
        public double? ZapfstelleVolumenstrom
        {
            get { return GetValue<double?>("ZapfstelleVolumenstrom"); }
            set { SetValue("ZapfstelleVolumenstrom", value); }
        }

        public double? ZapfstelleMindestFließDruck
        {
            get { return GetValue<double?>("ZapfstelleMindestFließDruck"); }
            set { SetValue("ZapfstelleMindestFließDruck", value); }
        }

        public double? ZapfstelleGeodätischeHöhe
        {
            get { return GetValue<double?>("ZapfstelleGeodätischeHöhe"); }
            set { SetValue("ZapfstelleGeodätischeHöhe", value); }
        }

        /// <summary>
        /// This is non-nullable bool, registered below with typeof(bool).
        /// </summary>
        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        public string NutzungsartId
        {
            get { return GetValue<string>("NutzungsartId"); }
            set { SetValue("NutzungsartId", value); }
        }

        public string NutzungseinheitId
        {
            get { return GetValue<string>("NutzungseinheitId"); }
            set { SetValue("NutzungseinheitId", value); }
        }

        public string AusstattungsMusterId
        {
            get { return GetValue<string>("AusstattungsMusterId"); }
            set { SetValue("AusstattungsMusterId", value); }
        }

        public string VorwandSystemId
        {
            get { return GetValue<string>("VorwandSystemId"); }
            set { SetValue("VorwandSystemId", value); }
        }

        /// <summary>
        /// This block uses the unprefixed link and product-series keys, as the EinzelVerbraucher 2,
        /// 0 class does, not the TW_ and AW_ pairs.
        /// </summary>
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

        /// <summary>
        /// This is the last key in this block. The Abflusskennzahl, Anschlusswert and
        /// MindestNennweite keys of the 2, 0 class are not defined here.
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Sixteen registrations, one per property and in declaration order. Each typeof must match
        /// its getter's generic argument, for example bool? for IsRegelungHinzugefügt and bool for
        /// IstSpülrelevant.
        /// </summary>
        public DataBlockEntnahmeSpülventilMerkmale_1_0() : base()
        {
            AddPropertyDefinition("IsRegelungHinzugefügt", typeof(bool?));
            AddPropertyDefinition("RegelungsTyp", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzer", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzerDefault", typeof(string));
            // Each registration from here on repeats an entry from the EinzelVerbraucher 2, 0
            // constructor.
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
