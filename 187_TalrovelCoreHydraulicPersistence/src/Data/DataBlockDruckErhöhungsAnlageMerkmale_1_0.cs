/*
 * Declares the DruckErhöhungsAnlageMerkmale data block with the numbers 1 and 0, holding
 * twenty-one keyed values: two int?, two bool, one bool?, eight double? and eight string. No value
 * lives in a field of this class. Each property passes its literal key to GetValue or SetValue of
 * the DataBlock base class, and the constructor registers every key with its type. The key string
 * in each getter, setter and registration must stay identical, and the registered type matches the
 * getter's type argument.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The block name repeats the class name without the _1_0 suffix; a class registered with 2 and
    /// 0 uses the same name.
    /// </summary>
    [DataBlockDefinition(1, 0, "DruckErhöhungsAnlageMerkmale")]
    public class DataBlockDruckErhöhungsAnlageMerkmale_1_0 : DataBlock
    {
        #region Properties

        /// <summary>
        /// AnzahlPumpen and AnzahlReservepumpen are int? rather than int, so either can be null.
        /// The accessors pass any value, including a negative number, straight to SetValue and do
        /// not compare the two counts.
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
        /// This key appears here but not in the 2, 0 class of the same block name. It is not
        /// nullable, so it reads as true or false.
        /// </summary>
        public bool ZuleitungNachDin1988
        {
            get { return GetValue<bool>("ZuleitungNachDin1988"); }
            set { SetValue("ZuleitungNachDin1988", value); }
        }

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

        /// <summary>
        /// ZapfstelleGeodätischeHöhe is a separate key from GeodätischeHöhe further down. The two
        /// are stored apart, and nothing here derives one from the other.
        /// </summary>
        public double? ZapfstelleGeodätischeHöhe
        {
            get { return GetValue<double?>("ZapfstelleGeodätischeHöhe"); }
            set { SetValue("ZapfstelleGeodätischeHöhe", value); }
        }

        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        /// <summary>
        /// A plain string rather than an enum, so any text can be stored under this key.
        /// </summary>
        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        /// <summary>
        /// The four id keys that follow are plain strings; these accessors do no lookup to check
        /// that an id refers to anything.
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
        /// This is the only bool? in this block, so unlike IstSpülrelevant it can be null as well
        /// as true or false. It sits beside MindestVersorgungsdruck and
        /// BerechneterMindestVersorgungsdruck, and no code in this class computes one of the three
        /// from another.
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
        /// These three string keys close the block, and every other block in this document also
        /// registers them.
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
        /// Registers the twenty-one keys in the order the properties are declared. Some
        /// registrations use string and some use String, but both name System.String, so the mix
        /// does not change what is registered.
        /// </summary>
        public DataBlockDruckErhöhungsAnlageMerkmale_1_0()
        {
            AddPropertyDefinition("AnzahlPumpen", typeof(int?));
            AddPropertyDefinition("AnzahlReservepumpen", typeof(int?));
            AddPropertyDefinition("ZuleitungNachDin1988", typeof(bool));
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
