using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties eines Hofablauf Simulationsresulta
    /// </summary>
    [DataBlockDefinition(1, 0, "HofablaufMerkmale")]
    public class DataBlockHofablaufMerkmale_1_0 : DataBlock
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
                // The area is stored in the SI unit after being converted from the entered unit.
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
                // The target outflow is given in litres per minute.
                return GetValue<double?>("FestgelegterSollAbfluss");
            }
            set
            {
                SetValue("FestgelegterSollAbfluss", value);
            }
        }

        // ===================================================================
        // Programmiererkonstruktoren

        /// <summary>
        /// Strukturdefinitionskonstruktor
        /// </summary>
        public DataBlockHofablaufMerkmale_1_0()
        {
            // The product link keys come first, then the drained-area data, separated by a blank
            // line. Only the key strings and types have to match the accessors.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));

            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("FestgelegteZuEntwässerndeFläche", typeof(double?));
            AddPropertyDefinition("FestgelegterSollAbfluss", typeof(double?));
        }
    }
}
