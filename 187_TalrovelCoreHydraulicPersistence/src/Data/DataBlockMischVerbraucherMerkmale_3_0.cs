using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle MischVerbraucherMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(3, 0, "MischVerbraucherMerkmale")]
    public class DataBlockMischVerbraucherMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// Ruft den Volumenstrom für Trinkwasser warm (PWH) ab oder legt diesen fest.
        /// </summary>
        public Double? PwhVolumenstrom
        {
            // The key must stay identical to the constructor's registration, otherwise the value
            // is read from and written to an undeclared key.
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
        /// Ruft die ID der festgelegten Abflusskennzahl ab oder legt diese fest.
        /// </summary>
        public String FestgelegteAbflusskennzahlId
        {
            // This key holds an ID string; a numeric value cannot be stored under it.
            get { return GetValue<String>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }

        /// <summary>
        /// Ruft den festgelegten Anschlusswert ab oder legt diesen fest.
        /// </summary>
        public Double? FestgelegterAnschlusswert
        {
            get { return GetValue<Double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }

        /// <summary>
        /// Ruft die festgelegte Mindestnennweite ab oder legt diese fest.
        /// Wenn das auf NULL gesetzt ist, bedeutet dies, dass die Mindestnennweite vom Benutzer nicht festgelegt wurde
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            // Must be read as int? to match its registration; null keeps the meaning that no
            // minimum was chosen.
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockMischVerbraucherMerkmale_3_0"/>-Klasse.
        /// </summary>
        public DataBlockMischVerbraucherMerkmale_3_0()
        {
            // Each name registered here is the key stored for version 3.0 of
            // MischVerbraucherMerkmale, so it must match the accessor's key string and type
            // exactly.
            AddPropertyDefinition("PwhVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwhMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwhGeodätischeHöhe", typeof(Double?));
            AddPropertyDefinition("PwcVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwcMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwcGeodätischeHöhe", typeof(Double?));
            AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
            AddPropertyDefinition("NutzungsartId", typeof(String));
            AddPropertyDefinition("NutzungseinheitId", typeof(String));
            AddPropertyDefinition("AusstattungsMusterId", typeof(String));
            AddPropertyDefinition("VorwandSystemId", typeof(String));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            // In this record the drain figure is referenced through an ID string,
            // FestgelegteAbflusskennzahlId, not stored as a number.
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(String));
            // The connection value is a nullable Double, so null means it was not set.
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(Double?));
            // Registered as a nullable int so that null can mean the user set no minimum nominal
            // size, as the property's own comment states.
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
