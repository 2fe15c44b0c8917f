/*
 * Defines the EntwässerungsObjektMerkmale data block under the numbers 3 and 0. It holds the three
 * Festgelegte link keys, the Abflusskennzahl, Anschlusswert and MindestNennweite entries, and the
 * AusstattungsMuster, VorwandSystem and DurchflussBerechnungsTyp strings. Each property forwards
 * to the base GetValue or SetValue under its key, and the constructor registers those keys with
 * matching types. The same keys and types appear in DataBlockFettAbscheiderTwMerkmale_1_0.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    [DataBlockDefinition(3, 0, "EntwässerungsObjektMerkmale")]
    public class DataBlockEntwässerungsObjektMerkmale_3_0 : DataBlock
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

        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }

        /// <summary>
        /// double?, while FestgelegteMindestNennweite is int?, so an Anschlusswert of 1.5 fits but
        /// a Nennweite must be a whole number such as 50.
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }

        public int? FestgelegteMindestNennweite
        {
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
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
        /// Stored as a string, not an enum, so the setter accepts any text and nothing here checks
        /// it against a set of allowed values.
        /// </summary>
        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        /// <summary>
        /// Registers all nine entries in declaration order, each with the type argument its
        /// accessor uses.
        /// </summary>
        public DataBlockEntwässerungsObjektMerkmale_3_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
        }
    }
}
