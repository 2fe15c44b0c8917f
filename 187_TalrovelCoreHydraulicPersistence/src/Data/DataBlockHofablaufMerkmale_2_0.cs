using Talrovel.Core.IronPersistence.Data;

// HINT: Persistenz Klasse generiert am [15.07.2024 09:30]

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties eines Hofablauf Simulationsresulta
    /// </summary>
    [DataBlockDefinition(2, 0, "HofablaufMerkmale")]
    public class DataBlockHofablaufMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Festgelegter Datanorm Link für diesen Hofablauf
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
        /// Festgelegte Produktfolge Id für diesen Hofablauf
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
        /// Festgelegte Bauteil Id für diesen Hofablauf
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
        /// Freiflächen-Bezeichnung
        /// </summary>
        public string Freiflächenbezeichnung
        {
            get
            {
                return GetValue<string>("Freiflächenbezeichnung");
            }
            set
            {
                SetValue("Freiflächenbezeichnung", value);
            }
        }
        /// <summary>
        /// Auf dem Hofablauf anrechenbare Fläche. Für die Eingabe können unitbehaftete Flächenangaben wie z.b. inches, cm oder m verwendet werden. Umgerechnet wird die innerhalb von TalroVel Hydra verwendete SI-Einheit.
        /// </summary>
        public double? FestgelegteZuEntwässerndeFläche
        {
            get
            {
                return GetValue<double?>("FestgelegteZuEntwässerndeFläche");
            }
            set
            {
                SetValue("FestgelegteZuEntwässerndeFläche", value);
            }
        }
        /// <summary>
        /// Gewünschter Mindestabfluss in der Normvolumeneinheit Liter pro Minute, der an diesem Hofablauf angeschlossen ist.
        /// </summary>
        public double? FestgelegterSollAbfluss
        {
            get
            {
                return GetValue<double?>("FestgelegterSollAbfluss");
            }
            set
            {
                SetValue("FestgelegterSollAbfluss", value);
            }
        }
        /// <summary>
        /// Deckelhöhe absolut in m. (Bezugspunkt Strassenkote o.ä.)
        /// </summary>
        public double? Deckelhöhe
        {
            get
            {
                return GetValue<double?>("Deckelhöhe");
            }
            set
            {
                SetValue("Deckelhöhe", value);
            }
        }

        // ===================================================================
        // Programmiererkonstruktoren

        /// <summary>
        /// Strukturdefinitionskonstruktor
        /// </summary>
        public DataBlockHofablaufMerkmale_2_0()
        {
            // The first six keys and types are the same as in version 1.0. Version 2.0 adds only
            // Deckelhöhe.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("FestgelegteZuEntwässerndeFläche", typeof(double?));
            AddPropertyDefinition("FestgelegterSollAbfluss", typeof(double?));
            // The cover height is an absolute value in metres, measured from a reference point
            // such as street level.
            AddPropertyDefinition("Deckelhöhe", typeof(double?));
        }
    }
}
