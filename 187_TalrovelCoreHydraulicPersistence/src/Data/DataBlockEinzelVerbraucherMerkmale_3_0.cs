/*
 * A typed view over a DataBlock that stores its values under string keys through GetValue and
 * SetValue. The constructor registers all seventeen keys with their types. The attribute tags the
 * class with 3 and 0 and the name "EinzelVerbraucherMerkmale", the same name used by the 2, 0
 * class. Compared with that class, the single FestgelegterDatanormLink and
 * FestgelegteProduktfolgeId keys are replaced by two pairs prefixed TW_ and AW_, so there are 15 −
 * 2 + 4 = 17 keys. The other fifteen keep the same names and types.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The numbers in the attribute are the only declared difference in identity from the 2, 0
    /// class, which has the same name and base.
    /// </summary>
    [DataBlockDefinition(3, 0, "EinzelVerbraucherMerkmale")]
    public class DataBlockEinzelVerbraucherMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// The key literal must match its AddPropertyDefinition entry in both spelling and type.
        /// Here that is double? in both places.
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
        /// This is non-nullable bool, while the three Zapfstelle values before it are nullable
        /// doubles.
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

        /// <summary>
        /// The four identifier keys from here to VorwandSystemId match the 2, 0 class in name and
        /// type.
        /// </summary>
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
        /// The TW_ prefix is part of the stored key. Data held under the unprefixed key
        /// FestgelegterDatanormLink is not reached by this property.
        /// </summary>
        public string TW_FestgelegterDatanormLink
        {
            get { return GetValue<string>("TW_FestgelegterDatanormLink"); }
            set { SetValue("TW_FestgelegterDatanormLink", value); }
        }

        public string TW_FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("TW_FestgelegteProduktfolgeId"); }
            set { SetValue("TW_FestgelegteProduktfolgeId", value); }
        }

        /// <summary>
        /// The AW_ pair repeats the TW_ pair's shape, with one link and one product-series key,
        /// both strings.
        /// </summary>
        public string AW_FestgelegterDatanormLink
        {
            get { return GetValue<string>("AW_FestgelegterDatanormLink"); }
            set { SetValue("AW_FestgelegterDatanormLink", value); }
        }

        public string AW_FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("AW_FestgelegteProduktfolgeId"); }
            set { SetValue("AW_FestgelegteProduktfolgeId", value); }
        }

        /// <summary>
        /// From here to the end, the keys are the same as the last four keys of the 2, 0 class.
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }
        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }
        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }
        /// <summary>
        /// This is the only integer-typed key, and it is registered as int? so the getter's generic
        /// argument matches.
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        /// <summary>
        /// Each call pairs a key with the type that its property's getter requests. The order
        /// follows the declarations, and the TW_ and AW_ entries sit where the two unprefixed keys
        /// stand in the 2, 0 constructor.
        /// </summary>
        public DataBlockEinzelVerbraucherMerkmale_3_0()
            : base()
        {
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            // The four prefixed registrations must keep exactly the literals used by their getters
            // and setters.
            AddPropertyDefinition("TW_FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("TW_FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("AW_FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("AW_FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
