/*
 * Declares the DruckMindererMerkmale data block with the numbers 1 and 0, holding seventeen keyed
 * values in the DataBlock base class. Each property forwards its literal key to GetValue or
 * SetValue, and the constructor registers each key with its type. Its keys are those of
 * DataBlockDruckErhöhungsAnlageMerkmale_2_0 minus AnzahlPumpen, AnzahlReservepumpen and
 * DurchflussBerechnungsTyp, with the same types, so the shared values line up key for key.
 */
using System;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The block name repeats the class name without the _1_0 suffix.
    /// </summary>
    [DataBlockDefinition(1, 0, "DruckMindererMerkmale")]
    public class DataBlockDruckMindererMerkmale_1_0 : DataBlock
    {
        #region Properties

        /// <summary>
        /// The three Zapfstelle keys are nullable doubles, so each can be null independently of the
        /// others.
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
        /// A plain bool, so it reads as true or false and has no unset state through this accessor.
        /// </summary>
        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        /// <summary>
        /// The four id keys here are plain strings, with no lookup or existence check in this
        /// class.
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
        /// EintrittsTemperaturImSommer and EintrittsTemperaturImWinter are two separate nullable
        /// keys, and neither is derived from the other here.
        /// </summary>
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
        /// The only bool? in this block. It is stored beside MindestVersorgungsdruck and
        /// BerechneterMindestVersorgungsdruck without any computation linking them in this class.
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

        /// <summary>
        /// A separate key from ZapfstelleGeodätischeHöhe above, despite the similar name.
        /// </summary>
        public double? GeodätischeHöhe
        {
            get { return GetValue<double?>("GeodätischeHöhe"); }
            set { SetValue("GeodätischeHöhe", value); }
        }

        /// <summary>
        /// The three product keys shared by every block in this document.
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
        /// Registers the seventeen keys in property order; each registered type matches the
        /// getter's type argument, for example bool? for
        /// MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln.
        /// </summary>
        public DataBlockDruckMindererMerkmale_1_0()
        {
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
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
