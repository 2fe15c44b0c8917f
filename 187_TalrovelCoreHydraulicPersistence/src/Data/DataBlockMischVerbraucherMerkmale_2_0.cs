using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle MischVerbraucherMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(2, 0, "MischVerbraucherMerkmale")]
    public class DataBlockMischVerbraucherMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Ruft den Volumenstrom für Trinkwasser warm (PWH) ab oder legt diesen fest.
        /// </summary>
        public Double? PwhVolumenstrom
        {
            // The key string must match the name registered in the constructor; renaming it here
            // alone would make the getter and setter use a key the record never declared.
            get { return GetValue<Double?>("PwhVolumenstrom"); }
            set { SetValue("PwhVolumenstrom", value); }
        }

        /// <summary>
        /// Ruft den Mindestfließdruck für Trinkwasser warm (PWH) ab oder legt diesen fest.
        /// </summary>
        public Double? PwhMindestFließDruck
        {
            get { return GetValue<Double?>("PwhMindestFließDruck"); }
            set { SetValue("PwhMindestFließDruck", value); }
        }

        /// <summary>
        /// Ruft die geodätische Höhe für Trinkwasser warm (PWH) ab oder legt diese fest.
        /// </summary>
        public Double? PwhGeodätischeHöhe
        {
            get { return GetValue<Double?>("PwhGeodätischeHöhe"); }
            set { SetValue("PwhGeodätischeHöhe", value); }
        }

        /// <summary>
        /// Ruft den Volumenstrom für Trinkwasser kalt (PWC) ab oder legt diesen fest.
        /// </summary>
        public Double? PwcVolumenstrom
        {
            get { return GetValue<Double?>("PwcVolumenstrom"); }
            set { SetValue("PwcVolumenstrom", value); }
        }

        /// <summary>
        /// Ruft den Mindestfließdruck für Trinkwasser kalt (PWC) ab oder legt diesen fest.
        /// </summary>
        public Double? PwcMindestFließDruck
        {
            get { return GetValue<Double?>("PwcMindestFließDruck"); }
            set { SetValue("PwcMindestFließDruck", value); }
        }

        /// <summary>
        /// Ruft die geodätische Höhe für Trinkwasser kalt (PWC) ab oder legt diese fest.
        /// </summary>
        public Double? PwcGeodätischeHöhe
        {
            get { return GetValue<Double?>("PwcGeodätischeHöhe"); }
            set { SetValue("PwcGeodätischeHöhe", value); }
        }

        /// <summary>
        /// Ruft ab oder legt fest, ob der Verbraucher spülrelevant ist.
        /// </summary>
        public Boolean IstSpülrelevant
        {
            // Read as a non-nullable Boolean, matching its registration as typeof(Boolean).
            get { return GetValue<Boolean>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        /// <summary>
        /// Ruft den Durchflussberechnungstyp ab oder legt diesen fest.
        /// </summary>
        public String DurchflussBerechnungsTyp
        {
            get { return GetValue<String>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        /// <summary>
        /// Ruft die Nutzungsart ab oder legt diese fest.
        /// </summary>
        public String NutzungsartId
        {
            get { return GetValue<String>("NutzungsartId"); }
            set { SetValue("NutzungsartId", value); }
        }

        /// <summary>
        /// Ruft die Nutzungseinheit ab oder legt diese fest.
        /// </summary>
        public String NutzungseinheitId
        {
            get { return GetValue<String>("NutzungseinheitId"); }
            set { SetValue("NutzungseinheitId", value); }
        }

        /// <summary>
        /// Ruft das Ausstattungsmuster ab oder legt dieses fest.
        /// </summary>
        public String AusstattungsMusterId
        {
            get { return GetValue<String>("AusstattungsMusterId"); }
            set { SetValue("AusstattungsMusterId", value); }
        }

        /// <summary>
        /// Ruft das Vorwandsystem ab oder legt dieses fest.
        /// </summary>
        public String VorwandSystemId
        {
            get { return GetValue<String>("VorwandSystemId"); }
            set { SetValue("VorwandSystemId", value); }
        }

        /// <summary>
        /// Ruft den Datanorm-Link des festgelegten Bauteils ab oder legt diesen fest.
        /// </summary>
        public String FestgelegterDatanormLink
        {
            get { return GetValue<String>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        /// <summary>
        /// Ruft die Produktfolge-ID des festgelegten Bauteils ab oder legt diese fest.
        /// </summary>
        public String FestgelegteProduktfolgeId
        {
            get { return GetValue<String>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        /// <summary>
        /// Ruft die ID des festgelegten Bauteils ab oder legt diese fest.
        /// </summary>
        public String FestgelegteBauteilId
        {
            get { return GetValue<String>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Ruft die festgelegte Abflusskennzahl ab oder legt diese fest.
        /// </summary>
        public Double? FestgelegteAbflusskennzahl
        {
            // Stored as a nullable number, so null can stand for a value that was never set.
            get { return GetValue<Double?>("FestgelegteAbflusskennzahl"); }
            set { SetValue("FestgelegteAbflusskennzahl", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockMischVerbraucherMerkmale_2_0"/>-Klasse.
        /// </summary>
        public DataBlockMischVerbraucherMerkmale_2_0()
        {
            // Each name registered here is the key under which the value is stored in a saved
            // project of version 2.0, so it must match the string used in the matching property
            // accessor exactly, including the umlauts and ß.
            AddPropertyDefinition("PwhVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwhMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwhGeodätischeHöhe", typeof(Double?));
            AddPropertyDefinition("PwcVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwcMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwcGeodätischeHöhe", typeof(Double?));
            // IstSpülrelevant is registered as a non-nullable Boolean, unlike the nullable Double
            // fields above, so it cannot hold an unset state.
            AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
            // The IDs from here on are kept as strings, so no numeric range or format is enforced
            // at this level.
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
            AddPropertyDefinition("NutzungsartId", typeof(String));
            AddPropertyDefinition("NutzungseinheitId", typeof(String));
            AddPropertyDefinition("AusstattungsMusterId", typeof(String));
            AddPropertyDefinition("VorwandSystemId", typeof(String));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            // FestgelegteAbflusskennzahl is stored in this record as a nullable Double value, not
            // as an ID string.
            AddPropertyDefinition("FestgelegteAbflusskennzahl", typeof(Double?));
        }
    }
}
