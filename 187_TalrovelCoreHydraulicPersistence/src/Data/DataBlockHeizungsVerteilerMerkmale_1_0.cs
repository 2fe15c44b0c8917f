using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties einer Heizungsanlage Detail- oder Makroebenen Applikationsteilbauteiles.
    /// </summary>
    [DataBlockDefinition(1, 0, "HeizungsVerteilerMerkmale")]
    public class DataBlockHeizungsVerteilerMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Dieser Wert wird aus der Leistung des gesamten Systems bzw. dem Massenstrom ermittelt.
        /// </summary>
        public double? KvWert
        {
            // The KV value is derived from the output of the whole system or from the mass flow.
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

        // ===================================================================
        // Programmiererkonstruktoren

        /// <summary>
        /// Strukturdefinitionskonstruktor
        /// </summary>
        public DataBlockHeizungsVerteilerMerkmale_1_0()
        {
            // There are five keys, each matching its accessor's string. KvWert is nullable so it
            // can remain unset until it has been determined.
            AddPropertyDefinition("KvWert", typeof(double?));
            AddPropertyDefinition("HatHeizflaechenzuordnung", typeof(bool));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
