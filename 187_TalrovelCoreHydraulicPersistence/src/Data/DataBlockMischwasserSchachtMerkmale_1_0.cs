using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle MischwasserSchachtMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(1, 0, "MischwasserSchachtMerkmale")]
    public class DataBlockMischwasserSchachtMerkmale_1_0 : DataBlock
    {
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
        /// Ruft ab oder legt fest, ob über den Schacht unmittelbar das Gelände entlastet werden kann
        /// </summary>
        public Boolean IstOffenerSchacht
        {
            get { return GetValue<Boolean>("IstOffenerSchacht"); }
            set { SetValue("IstOffenerSchacht", value); }
        }

        /// <summary>
        /// Ruft die Deckelhöhe des Schachtes in Höhe ü. NHN ab oder legt diese fest.
        /// </summary>
        public Double? Deckelhöhe
        {
            // Nullable, so a missing cover height stays null and is not read as a height of zero.
            get { return GetValue<Double?>("Deckelhöhe"); }
            set { SetValue("Deckelhöhe", value); }
        }

        /// <summary>
        /// Ruft die Eingangshöhe an der Schmutzwasserseite des Schachtes in Höhe ü. NHN ab oder legt diese fest.
        /// </summary>
        public Double? EingangshöheSw
        {
            get { return GetValue<Double?>("EingangshöheSw"); }
            set { SetValue("EingangshöheSw", value); }
        }

        /// <summary>
        /// Ruft die Eingangshöhe an der Regenwasserseite des Schachtes in Höhe ü. NHN ab oder legt diese fest.
        /// </summary>
        public Double? EingangshöheRw
        {
            get { return GetValue<Double?>("EingangshöheRw"); }
            set { SetValue("EingangshöheRw", value); }
        }

        /// <summary>
        /// Ruft die Freiflächenbezeichnung ab oder legt diese fest.
        /// </summary>
        public String Freiflächenbezeichnung
        {
            get { return GetValue<String>("Freiflächenbezeichnung"); }
            set { SetValue("Freiflächenbezeichnung", value); }
        }

        /// <summary>
        /// Ruft den Durchmesser ab oder legt diesen fest.
        /// </summary>
        public double Durchmesser
        {
            // Read as non-nullable double to match typeof(Double) in the constructor.
            get { return GetValue<double>("Durchmesser"); }
            set { SetValue("Durchmesser", value); }
        }

        /// <summary>
        /// Ruft die Höhe ab oder legt diese fest.
        /// </summary>
        public double Höhe
        {
            get { return GetValue<double>("Höhe"); }
            set { SetValue("Höhe", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockMischwasserSchachtMerkmale_1_0"/>-Klasse.
        /// </summary>
        public DataBlockMischwasserSchachtMerkmale_1_0()
        {
            // Each name is the stored key for version 1.0 of MischwasserSchachtMerkmale and must
            // match the accessor's string and type.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            // Non-nullable Boolean: an open manhole is either true or false, with no unset state.
            AddPropertyDefinition("IstOffenerSchacht", typeof(Boolean));
            // Heights are nullable Doubles, so null can mark a height that was not entered.
            AddPropertyDefinition("Deckelhöhe", typeof(Double?));
            AddPropertyDefinition("EingangshöheSw", typeof(Double?));
            AddPropertyDefinition("EingangshöheRw", typeof(Double?));
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(String));
            // Durchmesser and Höhe are registered as non-nullable Double, so they cannot be unset
            // and always hold a number.
            AddPropertyDefinition("Durchmesser", typeof(Double));
            AddPropertyDefinition("Höhe", typeof(Double));
        }
    }
}
