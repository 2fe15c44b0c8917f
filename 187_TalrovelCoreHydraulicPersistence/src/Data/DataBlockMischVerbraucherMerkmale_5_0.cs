using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle MischVerbraucherMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(5, 0, "MischVerbraucherMerkmale")]
    public class DataBlockMischVerbraucherMerkmale_5_0 : DataBlock
    {
        /// <summary>
        /// Ruft den Volumenstrom für Trinkwasser warm (PWH) ab oder legt diesen fest.
        /// </summary>
        public Double? PwhVolumenstrom
        {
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
            get { return GetValue<Boolean?>("AufVerbrühschutzPrüfen"); }
            set { SetValue("AufVerbrühschutzPrüfen", value); }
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
        /// Ruft den Datanorm-Link des festgelegten Trinkwasserbauteils ab oder legt diesen fest.
        /// </summary>
        public String TW_FestgelegterDatanormLink
        {
            // The key carries the TW_ prefix and must match its registration; plain
            // FestgelegterDatanormLink is not declared in this record.
            get { return GetValue<String>("TW_FestgelegterDatanormLink"); }
            set { SetValue("TW_FestgelegterDatanormLink", value); }
        }

        /// <summary>
        /// Ruft die Produktfolge-ID des festgelegten Trinkwasserbauteils ab oder legt diese fest.
        /// </summary>
        public String TW_FestgelegteProduktfolgeId
        {
            get { return GetValue<String>("TW_FestgelegteProduktfolgeId"); }
            set { SetValue("TW_FestgelegteProduktfolgeId", value); }
        }

        /// <summary>
        /// Ruft den Datanorm-Link des festgelegten Abwasserbauteils ab oder legt diesen fest.
        /// </summary>
        public String AW_FestgelegterDatanormLink
        {
            // Separate AW_ key, so it can be set independently of the TW_ value.
            get { return GetValue<String>("AW_FestgelegterDatanormLink"); }
            set { SetValue("AW_FestgelegterDatanormLink", value); }
        }

        /// <summary>
        /// Ruft die Produktfolge-ID des festgelegten Abwasserbauteils ab oder legt diese fest.
        /// </summary>
        public String AW_FestgelegteProduktfolgeId
        {
            get { return GetValue<String>("AW_FestgelegteProduktfolgeId"); }
            set { SetValue("AW_FestgelegteProduktfolgeId", value); }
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
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockMischVerbraucherMerkmale_5_0"/>-Klasse.
        /// </summary>
        public DataBlockMischVerbraucherMerkmale_5_0()
        {
            // These names and types form the declared layout of version 5.0 and must match the
            // accessor keys and types exactly.
            AddPropertyDefinition("PwhVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwhMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwhGeodätischeHöhe", typeof(Double?));
            AddPropertyDefinition("PwcVolumenstrom", typeof(Double?));
            AddPropertyDefinition("PwcMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("PwcGeodätischeHöhe", typeof(Double?));
            // Nullable Boolean with three states, unlike IstSpülrelevant.
            AddPropertyDefinition("AufVerbrühschutzPrüfen", typeof(Boolean?));
            AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
            AddPropertyDefinition("NutzungsartId", typeof(String));
            AddPropertyDefinition("NutzungseinheitId", typeof(String));
            AddPropertyDefinition("AusstattungsMusterId", typeof(String));
            AddPropertyDefinition("VorwandSystemId", typeof(String));
            // Drinking-water and waste-water parts each keep their own link and product-series ID
            // under separate TW_ and AW_ keys, so both can be set independently.
            AddPropertyDefinition("TW_FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("TW_FestgelegteProduktfolgeId", typeof(String));
            // The AW_ keys must not be merged with the TW_ keys, or one part's selection would
            // overwrite the other's.
            AddPropertyDefinition("AW_FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("AW_FestgelegteProduktfolgeId", typeof(String));
            // FestgelegteBauteilId stays a single key without a TW_ or AW_ prefix.
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(String));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(Double?));
            // Nullable int; null means the user set no minimum nominal size.
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
