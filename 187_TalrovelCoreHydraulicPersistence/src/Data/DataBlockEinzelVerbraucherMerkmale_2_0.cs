/*
 * A typed view over a DataBlock whose values the base class keeps under string keys. Each getter
 * reads its key through GetValue, and each setter writes the same literal key through SetValue.
 * The constructor registers all fifteen keys with AddPropertyDefinition, each paired with the type
 * its getter asks for. The attribute tags the class with the numbers 2 and 0 and the name
 * "EinzelVerbraucherMerkmale", a name the 3, 0 class below also uses.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute's two numbers are what tell this class apart from
    /// DataBlockEinzelVerbraucherMerkmale_3_0, which carries the same name and the same base class.
    /// </summary>
    [DataBlockDefinition(2, 0, "EinzelVerbraucherMerkmale")]
    public class DataBlockEinzelVerbraucherMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// The key is the string literal, not the property name. Renaming the C# property leaves
        /// the key as it was, but editing the literal in only one of the getter, setter or
        /// constructor makes them disagree.
        /// </summary>
        public double? ZapfstelleVolumenstrom
        {
            // The generic argument double? has to match the typeof(double?) given for this key in
            // the constructor.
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
        /// This is a plain bool, not bool?, so unlike the Zapfstelle values it cannot report null
        /// through its C# type.
        /// </summary>
        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        /// <summary>
        /// The string keys from here on hold text such as identifiers and type names; this class
        /// does not check their content.
        /// </summary>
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
        /// The 3, 0 class replaces this link and the product-series key below with pairs prefixed
        /// TW_ and AW_.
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
        /// <summary>
        /// FestgelegterAnschlusswert and FestgelegteMindestNennweite are the two numeric keys after
        /// the run of string keys.
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }
        /// <summary>
        /// This is the only integer-typed key in the block, so its constructor entry uses
        /// typeof(int?) to match.
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        /// <summary>
        /// The calls follow the order in which the properties are declared. Any property whose key
        /// is not registered here would be reading and writing a key that has no definition in this
        /// block.
        /// </summary>
        public DataBlockEinzelVerbraucherMerkmale_2_0()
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
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            // Adding a new key means adding both a property and a matching AddPropertyDefinition
            // line here, with the same literal and the same type.
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
