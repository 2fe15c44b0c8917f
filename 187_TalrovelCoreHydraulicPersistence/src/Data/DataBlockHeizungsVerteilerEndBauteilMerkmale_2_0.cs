using Talrovel.Core.IronPersistence.Data;

// HINT: Persistenz Klasse generiert am [15.07.2024 09:30]

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties einer Heizungsanlage Detail- oder Makroebenen Applikationsteilbauteiles.
    /// </summary>
    [DataBlockDefinition(2, 0, "HeizungsVerteilerEndBauteilMerkmale")]
    public class DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Vom Heizkreis abgegebene Leistung
        /// </summary>
        public double? LeistungHeizKreise
        {
            // The accessors use the same keys as version 1.0.
            get
            {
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
        /// <summary>
        /// TRUE, wenn der Vorlauftemperatur dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            // Each of these flags pairs with the matching fixed value or circuit value defined
            // above.
            get
            {
                return GetValue<bool>("VorlaufTemperaturIstExternerWert");
            }
            set
            {
                SetValue("VorlaufTemperaturIstExternerWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn der Rücklauftemperatur dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            get
            {
                return GetValue<bool>("RücklaufTemperaturIstExternerWert");
            }
            set
            {
                SetValue("RücklaufTemperaturIstExternerWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn das Emissionsleistung dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool LeistungIstExternerWert
        {
            get
            {
                return GetValue<bool>("LeistungIstExternerWert");
            }
            set
            {
                SetValue("LeistungIstExternerWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn das Wasserinhalt dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool InhaltIstExternerWert
        {
            get
            {
                return GetValue<bool>("InhaltIstExternerWert");
            }
            set
            {
                SetValue("InhaltIstExternerWert", value);
            }
        }

        // ===================================================================
        // Programmiererkonstruktoren

        /// <summary>
        /// Strukturdefinitionskonstruktor
        /// </summary>
        public DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0()
        {
            // The first ten keys and their types are the same as in version 1.0, so matching
            // properties keep their name and type across the two versions.
            AddPropertyDefinition("LeistungHeizKreise", typeof(double?));
            AddPropertyDefinition("DruckVerlustHeizKreise", typeof(double?));
            AddPropertyDefinition("InhaltHeizKreise", typeof(double?));
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("KvWert", typeof(double?));
            AddPropertyDefinition("HatHeizflaechenzuordnung", typeof(bool));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // These four flags exist only in version 2.0. They mark which temperatures, output and
            // content come from a connected network component.
            AddPropertyDefinition("VorlaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("RücklaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("LeistungIstExternerWert", typeof(bool));
            AddPropertyDefinition("InhaltIstExternerWert", typeof(bool));
        }
    }
}
