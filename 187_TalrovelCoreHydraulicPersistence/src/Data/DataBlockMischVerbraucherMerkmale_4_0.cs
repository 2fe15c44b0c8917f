using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle MischVerbraucherMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(4, 0, "MischVerbraucherMerkmale")]
    public class DataBlockMischVerbraucherMerkmale_4_0 : DataBlock
    {
        /// <summary>
        /// Ruft den Volumenstrom für Trinkwasser warm (PWH) ab oder legt diesen fest.
        /// </summary>
        public Double? PwhVolumenstrom
        {
            // The key must match the registration in the constructor exactly, including the
            // umlauts.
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
        /// Ruft ab oder legt fest, ob auf Verbrühschutz geprüft werden soll.
        /// </summary>
        public Boolean? AufVerbrühschutzPrüfen
        {
            // Read as Boolean? to match its registration; a caller must handle null as well as
            // true and false.
            get { return GetValue<Boolean?>("AufVerbrühschutzPrüfen"); }
            set { SetValue("AufVerbrühschutzPrüfen", value); }
        }

        /// <summary>
        /// Ruft ab oder legt fest, ob der Verbraucher spülrelevant ist.
        /// </summary>
        public Boolean IstSpülrelevant
        {
            // Non-nullable here, unlike AufVerbrühschutzPrüfen above.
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
            // This key holds an ID string, not a numeric figure.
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
            // Must be read as int? to match its registration; null means no minimum was chosen by
            // the user.
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockMischVerbraucherMerkmale_4_0"/>-Klasse.
        /// </summary>
        public DataBlockMischVerbraucherMerkmale_4_0()
        {
            // These names and types form the declared layout of version 4.0 and must stay in step
            // with the accessor strings and types above.
            AddPropertyDefinition("PwhVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwhMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwhGeodätischeHöhe", typeof(Double?));
            AddPropertyDefinition("PwcVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwcMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwcGeodätischeHöhe", typeof(Double?));
            // AufVerbrühschutzPrüfen is a nullable Boolean, so it has three states: true, false
            // and unset. IstSpülrelevant on the next line has only two.
            AddPropertyDefinition("AufVerbrühschutzPrüfen", typeof(Boolean?));
            // IstSpülrelevant stays a non-nullable Boolean.
            AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
            AddPropertyDefinition("NutzungsartId", typeof(String));
            AddPropertyDefinition("NutzungseinheitId", typeof(String));
            AddPropertyDefinition("AusstattungsMusterId", typeof(String));
            AddPropertyDefinition("VorwandSystemId", typeof(String));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(String));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(Double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
