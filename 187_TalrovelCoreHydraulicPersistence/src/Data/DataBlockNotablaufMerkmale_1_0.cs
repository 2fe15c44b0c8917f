using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Hält alle NotablaufMerkmale - Daten
    /// </summary>
    [DataBlockDefinition(1, 0, "NotablaufMerkmale")]
    public class DataBlockNotablaufMerkmale_1_0 : DataBlock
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
        /// Ruft die ID des festgelegten Abflussbeiwerts ab oder legt diese fest.
        /// </summary>
        public String FestgelegterAbflussBeiwertId
        {
            get { return GetValue<String>("FestgelegterAbflussBeiwertId"); }
            set { SetValue("FestgelegterAbflussBeiwertId", value); }
        }

        /// <summary>
        /// Ruft den Zielwert der zu entwässernden Fläche ab oder legt diesen fest.
        /// </summary>
        public Double? ZuEntwässerndeFlächeSoll
        {
            get { return GetValue<Double?>("ZuEntwässerndeFlächeSoll"); }
            set { SetValue("ZuEntwässerndeFlächeSoll", value); }
        }

        /// <summary>
        /// Ruft ab oder legt fest, ob der Notentwässerungsschutz einbezogen wird.
        /// </summary>
        public Boolean? IstNotentwässerungsSchutz
        {
            // Read as Boolean? to match its registration; callers must handle null.
            get { return GetValue<Boolean?>("IstNotentwässerungsSchutz"); }
            set { SetValue("IstNotentwässerungsSchutz", value); }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataBlockNotablaufMerkmale_1_0"/>-Klasse.
        /// </summary>
        public DataBlockNotablaufMerkmale_1_0()
        {
            // Each name is the stored key for version 1.0 of NotablaufMerkmale and must match the
            // accessor string and type.
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            // The runoff coefficient is referenced by an ID string here, not stored as a number.
            AddPropertyDefinition("FestgelegterAbflussBeiwertId", typeof(String));
            // Nullable Double, so a target area that was not set stays null rather than zero.
            AddPropertyDefinition("ZuEntwässerndeFlächeSoll", typeof(Double?));
            // Nullable Boolean with three states: true, false and unset.
            AddPropertyDefinition("IstNotentwässerungsSchutz", typeof(Boolean?));
        }
    }
}
