/*
 * Declares the DruckErhöhungsAnlageMerkmale data block with the numbers 2 and 0, holding twenty
 * keyed values that the DataBlock base class stores. Each property forwards its literal key to
 * GetValue or SetValue, and the constructor registers every key with its type. The key set is that
 * of the 1, 0 class without ZuleitungNachDin1988. The remaining names, types and registration
 * order are the same, so the two classes line up key for key apart from that one value.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Shares the block name with DataBlockDruckErhöhungsAnlageMerkmale_1_0 and differs from it in
    /// the numbers 2 and 0.
    /// </summary>
    [DataBlockDefinition(2, 0, "DruckErhöhungsAnlageMerkmale")]
    public class DataBlockDruckErhöhungsAnlageMerkmale_2_0 : DataBlock
    {
        #region Properties

        /// <summary>
        /// A nullable int. Any value, whether null, zero or negative, is handed to SetValue
        /// unchanged, and AnzahlReservepumpen is not checked against it.
        /// </summary>
        public int? AnzahlPumpen
        {
            get { return GetValue<int?>("AnzahlPumpen"); }
            set { SetValue("AnzahlPumpen", value); }
        }

        public int? AnzahlReservepumpen
        {
            get { return GetValue<int?>("AnzahlReservepumpen"); }
            set { SetValue("AnzahlReservepumpen", value); }
        }

        /// <summary>
        /// The three Zapfstelle keys are nullable doubles. ZapfstelleGeodätischeHöhe is a separate
        /// key from GeodätischeHöhe below, and the two are never merged here.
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
        /// Not nullable, so GetValue&lt;bool&gt; yields true or false and never null, unlike the
        /// bool? key further down.
        /// </summary>
        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        /// <summary>
        /// This and the four id keys after it are free strings; this code neither restricts their
        /// values nor checks them against anything.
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

        public double? EintrittsTemperaturImSommer
        {
            get { return GetValue<double?>("EintrittsTemperaturImSommer"); }
            set { SetValue("EintrittsTemperaturImSommer", value); }
        }

        public double? EintrittsTemperaturImWinter
        {
            get { return GetValue<double?>("EintrittsTemperaturImWinter"); }
            set { SetValue("EintrittsTemperaturImWinter", value); }
        }

        public double? MindestVersorgungsdruck
        {
            get { return GetValue<double?>("MindestVersorgungsdruck"); }
            set { SetValue("MindestVersorgungsdruck", value); }
        }

        /// <summary>
        /// The only bool? in this block. Together with MindestVersorgungsdruck and
        /// BerechneterMindestVersorgungsdruck it forms three separate keys, none computed from
        /// another here.
        /// </summary>
        public bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln
        {
            get { return GetValue<bool?>("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln"); }
            set { SetValue("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", value); }
        }

        public double? BerechneterMindestVersorgungsdruck
        {
            get { return GetValue<double?>("BerechneterMindestVersorgungsdruck"); }
            set { SetValue("BerechneterMindestVersorgungsdruck", value); }
        }

        public double? GeodätischeHöhe
        {
            get { return GetValue<double?>("GeodätischeHöhe"); }
            set { SetValue("GeodätischeHöhe", value); }
        }

        /// <summary>
        /// The three product keys that every other block in this document also registers, all as
        /// strings.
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

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Registers twenty keys in property order; ZuleitungNachDin1988, which the 1, 0 class
        /// registers third, is absent here. The string and String spellings name the same
        /// System.String type.
        /// </summary>
        public DataBlockDruckErhöhungsAnlageMerkmale_2_0()
        {
            AddPropertyDefinition("AnzahlPumpen", typeof(int?));
            AddPropertyDefinition("AnzahlReservepumpen", typeof(int?));
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("EintrittsTemperaturImSommer", typeof(double?));
            AddPropertyDefinition("EintrittsTemperaturImWinter", typeof(double?));
            AddPropertyDefinition("MindestVersorgungsdruck", typeof(double?));
            AddPropertyDefinition("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", typeof(bool?));
            AddPropertyDefinition("BerechneterMindestVersorgungsdruck", typeof(double?));
            AddPropertyDefinition("GeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
        }

        #endregion Constructor
    }
}
