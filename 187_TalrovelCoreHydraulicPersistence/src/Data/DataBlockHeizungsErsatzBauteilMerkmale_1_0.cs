/*
 * Defines a persisted data block, tagged by its attribute with 1, 0 and the name
 * HeizungsErsatzBauteilMerkmale, that holds a nullable kv value and three string identifiers. No
 * property has a field of its own. Each getter and setter passes a fixed string key to the base
 * class's GetValue and SetValue. The constructor registers the same four keys with their types
 * through AddPropertyDefinition, so each key's spelling and type must stay identical in the
 * accessors and in the registration.
 */
using Talrovel.Core.IronPersistence.Data;

// HINT: Persistenz Klasse generiert am [25.10.2024 11:07]

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties einer Heizungsanlage Detail- oder Makroebenen Applikationsteilbauteiles.
    /// </summary>
    [DataBlockDefinition(1, 0, "HeizungsErsatzBauteilMerkmale")]
    public class DataBlockHeizungsErsatzBauteilMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Festgelegter KV-Wert
        /// </summary>
        public double? FestgelegterKvWert
        {
            get
            {
                // The type argument double? matches the typeof(double?) registered for this key in
                // the constructor, so the value can be null instead of a number.
                return GetValue<double?>("FestgelegterKvWert");
            }
            set
            {
                SetValue("FestgelegterKvWert", value);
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
        public DataBlockHeizungsErsatzBauteilMerkmale_1_0()
        {
            // Registration runs in the constructor, so every instance has all four keys and their
            // types defined before any accessor is used. The order follows the property
            // declarations above.
            AddPropertyDefinition("FestgelegterKvWert", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
