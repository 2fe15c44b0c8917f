/*
 * Defines the persisted data block HydraulischeWeicheMerkmale, tagged 1, 0. It holds a fixed
 * return temperature as a nullable double and three string identifiers. The properties store
 * nothing themselves: each getter and setter passes its own string key to the base class's
 * GetValue and SetValue. The constructor registers those four keys with matching types through
 * AddPropertyDefinition.
 */
using Talrovel.Core.IronPersistence.Data;

// HINT: Persistenz Klasse generiert am [13.08.2020 11:45]

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties einer Hydraulischen Weiche Bauteilenebenen Applikationsteilbauteiles.
    /// </summary>
    [DataBlockDefinition(1, 0, "HydraulischeWeicheMerkmale")]
    public class DataBlockHydraulischeWeicheMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Festgelegte Rücklaufemperatur
        /// </summary>
        public double? FestgelegteRücklaufTemperatur
        {
            get
            {
                // This is the only numeric property here. It is read as double? to match the
                // typeof(double?) registration, so the return temperature may be null instead of a
                // number.
                return GetValue<double?>("FestgelegteRücklaufTemperatur");
            }
            set
            {
                SetValue("FestgelegteRücklaufTemperatur", value);
            }
        }
        /// <summary>
        /// Festgelegte Datanorm Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                return GetValue<string>("FestgelegterDatanormLink");
            }
            set
            {
                SetValue("FestgelegterDatanormLink", value);
            }
        }
        /// <summary>
        /// Festgelegte Produktfolge Id
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get
            {
                return GetValue<string>("FestgelegteProduktfolgeId");
            }
            set
            {
                SetValue("FestgelegteProduktfolgeId", value);
            }
        }
        /// <summary>
        /// Festgelegte Bauteil Id
        /// </summary>
        public string FestgelegteBauteilId
        {
            get
            {
                return GetValue<string>("FestgelegteBauteilId");
            }
            set
            {
                SetValue("FestgelegteBauteilId", value);
            }
        }

        // ===================================================================
        // Programmiererkonstruktoren

        /// <summary>
        /// Strukturdefinitionskonstruktor
        /// </summary>
        public DataBlockHydraulischeWeicheMerkmale_1_0()
        {
            // All four keys are registered when the object is constructed. The three string keys
            // that follow carry the same names and types as in several other Merkmale blocks of
            // this namespace.
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
