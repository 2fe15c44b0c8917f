/*
 * Defines version 1, 0 of the persisted data block HeizungsVerteilerEndBauteilMerkmale. It holds
 * per-circuit values for output, pressure loss, content, flow and return temperature and kv value,
 * a flag for a connection to a heating-surface construction, and three string identifiers. Every
 * property forwards a fixed string key to the base class's GetValue and SetValue instead of using
 * a field. The constructor registers all ten keys with their types, so spelling and type must
 * match in both places.
 */
using Talrovel.Core.IronPersistence.Data;

// HINT: Persistenz Klasse generiert am [08.10.2019 12:35]

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties einer Heizungsanlage Detail- oder Makroebenen Applikationsteilbauteiles.
    /// </summary>
    [DataBlockDefinition(1, 0, "HeizungsVerteilerEndBauteilMerkmale")]
    public class DataBlockHeizungsVerteilerEndBauteilMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Vom Heizkreis abgegebene Leistung
        /// </summary>
        public double? LeistungHeizKreise
        {
            get
            {
                // The value is a nullable double because the key is registered as typeof(double?),
                // which lets it be null instead of zero.
                return GetValue<double?>("LeistungHeizKreise");
            }
            set
            {
                SetValue("LeistungHeizKreise", value);
            }
        }
        /// <summary>
        /// Der Druckverlust, den der Heizkreis in der Rohrleitung verursacht
        /// </summary>
        public double? DruckVerlustHeizKreise
        {
            get
            {
                return GetValue<double?>("DruckVerlustHeizKreise");
            }
            set
            {
                SetValue("DruckVerlustHeizKreise", value);
            }
        }
        /// <summary>
        /// Obligatorischer Inhalt des Heizkreises
        /// </summary>
        public double? InhaltHeizKreise
        {
            get
            {
                return GetValue<double?>("InhaltHeizKreise");
            }
            set
            {
                SetValue("InhaltHeizKreise", value);
            }
        }
        /// <summary>
        /// Festgelegte Vorlauftemperatur für diesen Heizkreis
        /// </summary>
        public double? FestgelegteVorlaufTemperatur
        {
            get
            {
                return GetValue<double?>("FestgelegteVorlaufTemperatur");
            }
            set
            {
                SetValue("FestgelegteVorlaufTemperatur", value);
            }
        }
        /// <summary>
        /// Festgelegte Rücklauftemperatur für diesen Heizkreis
        /// </summary>
        public double? FestgelegteRücklaufTemperatur
        {
            get
            {
                return GetValue<double?>("FestgelegteRücklaufTemperatur");
            }
            set
            {
                SetValue("FestgelegteRücklaufTemperatur", value);
            }
        }
        /// <summary>
        /// KV-Wert für diesen Heizkreis
        /// </summary>
        public double? KvWert
        {
            get
            {
                return GetValue<double?>("KvWert");
            }
            set
            {
                SetValue("KvWert", value);
            }
        }
        /// <summary>
        /// TRUE wenn dieser Heizkreis eine Verbindung zu einer Heizflächenkonstruktion hat
        /// </summary>
        public bool HatHeizflaechenzuordnung
        {
            get
            {
                // Unlike the numeric values, this flag is read as a non-nullable bool and
                // registered as typeof(bool), so it holds only true or false and never null.
                return GetValue<bool>("HatHeizflaechenzuordnung");
            }
            set
            {
                SetValue("HatHeizflaechenzuordnung", value);
            }
        }
        /// <summary>
        /// Festgelegte Datanorm Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                // The three string keys FestgelegterDatanormLink, FestgelegteProduktfolgeId and
                // FestgelegteBauteilId use the same names and types as in several other Merkmale
                // blocks of this namespace.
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
        public DataBlockHeizungsVerteilerEndBauteilMerkmale_1_0()
        {
            // Registers the ten keys in declaration order. The class tagged 2, 0 with the same
            // block name registers these ten keys with the same types. It then adds four bool keys
            // that mark whether flow temperature, return temperature, output and content match the
            // value of a connected network component.
            AddPropertyDefinition("LeistungHeizKreise", typeof(double?));
            AddPropertyDefinition("DruckVerlustHeizKreise", typeof(double?));
            AddPropertyDefinition("InhaltHeizKreise", typeof(double?));
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("KvWert", typeof(double?));
            // This is registered as bool to match GetValue<bool> in HatHeizflaechenzuordnung, so
            // the two must be changed together.
            AddPropertyDefinition("HatHeizflaechenzuordnung", typeof(bool));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            // This is the last of the ten keys. A new property needs a getter, a setter and a
            // registration line here, all with the same key.
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
