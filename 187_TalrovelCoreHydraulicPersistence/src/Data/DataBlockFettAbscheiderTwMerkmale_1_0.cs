/*
 * Defines a persisted data block that carries every entry of DataBlockFettAbscheiderMerkmale_1_0.
 * It adds the Zapfstelle values, the Nutzung identifiers and the entries also found in
 * DataBlockEntwässerungsObjektMerkmale_3_0. Shared entries use identical key strings and CLR
 * types, so code that reads GemessenerQs or FestgelegterAnschlusswert finds the same key in each
 * of these blocks. Each property forwards straight to the base GetValue or SetValue under its own
 * key, and the constructor registers those keys with their types.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Binds the class to the block name FettAbscheiderTwMerkmale with the numbers 1 and 0; this
    /// name string differs from the one on DataBlockFettAbscheiderMerkmale_1_0, so the two classes
    /// carry distinct block names.
    /// </summary>
    [DataBlockDefinition(1, 0, "FettAbscheiderTwMerkmale")]
    public class DataBlockFettAbscheiderTwMerkmale_1_0 : DataBlock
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
        /// The three Zapfstelle values are independent double? entries. Nothing here relates them
        /// or checks their sign, so a value such as -2.5 passes through this class unchanged.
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
        /// A plain bool registered as typeof(bool), so unlike the nullable numbers it has no null
        /// state and reads only true or false.
        /// </summary>
        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        /// <summary>
        /// Held as a string rather than an enum, so this setter accepts any text; readers have to
        /// compare against the exact text that was written.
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

        // Installateursfestlegung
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

        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }

        /// <summary>
        /// FestgelegterAnschlusswert is double? while FestgelegteMindestNennweite below is int?, so
        /// the Anschlusswert may be fractional such as 0.5 whereas the Nennweite must be a whole
        /// number such as 100.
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
        /// MahlzeitenProTag and BetriebsstundenProTag are declared after the Erschwernis entries
        /// here. They still carry the same keys and types as in
        /// DataBlockFettAbscheiderMerkmale_1_0.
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
        /// Each registered type matches the type argument the corresponding accessor passes to
        /// GetValue, for example int? for FestgelegteMindestNennweite and bool for IstSpülrelevant.
        /// </summary>
        public DataBlockFettAbscheiderTwMerkmale_1_0()
        {
            AddPropertyDefinition("GemessenerQs", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            // IstSpülrelevant is the only entry in this block registered with a non-nullable value
            // type.
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
            AddPropertyDefinition("KüchenArtId", typeof(string));
            AddPropertyDefinition("ErschwernisFaktorDichteFdId", typeof(string));
            AddPropertyDefinition("ErschwernisFaktorTemperaturFtId", typeof(string));
            AddPropertyDefinition("ErschwernisFaktorReinigungFrId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("MahlzeitenProTag", typeof(int?));
            AddPropertyDefinition("BetriebsstundenProTag", typeof(double?));
        }
    }
}
