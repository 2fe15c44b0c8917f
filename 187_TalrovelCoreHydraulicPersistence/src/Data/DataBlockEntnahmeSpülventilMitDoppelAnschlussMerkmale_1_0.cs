/*
 * Holds the stored characteristics of a flush-valve draw-off point with a double connection as a
 * keyed property bag on DataBlock. DataBlockDefinition tags it with 1, 0 and the block name
 * EntnahmeSpülventilMitDoppelAnschlussMerkmale. Each of the thirteen properties forwards to
 * GetValue or SetValue with a fixed key, and the constructor registers those thirteen keys with
 * matching types. It keeps two flow limiters, numbered 1 and 2, in place of one. It holds no flow
 * rate, pressure or height for the draw-off point, and no user-fixed Abflusskennzahl,
 * Anschlusswert or Mindest-Nennweite.
 */
using System;
using Talrovel.Core.IronPersistence.Data;
using IsRegelungHinzugefügtType = System.Nullable<bool>;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Merkmale, welche für KernLogik-Belange gespeichert werden müssen
    /// </summary>
    [DataBlockDefinition(1, 0, "EntnahmeSpülventilMitDoppelAnschlussMerkmale")]
    public class DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Durchflussmengenbegrenzer für EG
        /// </summary>
        public string DurchflussMengenBegrenzer1
        {
            get
            {
                // The two limiter values use the distinct keys "DurchflussMengenBegrenzer1" and
                // "DurchflussMengenBegrenzer2". Nothing here keeps them equal or links one to the
                // other, and neither has a separate default value.
                return GetValue<string>("DurchflussMengenBegrenzer1");
            }
            set
            {
                SetValue("DurchflussMengenBegrenzer1", value);
            }
        }

        /// <summary>
        /// Durchflussmengenbegrenzer für OG
        /// </summary>
        public string DurchflussMengenBegrenzer2
        {
            get
            {
                // Written and read only under its own key, so assigning limiter 1 leaves limiter 2
                // as it was.
                return GetValue<string>("DurchflussMengenBegrenzer2");
            }
            set
            {
                SetValue("DurchflussMengenBegrenzer2", value);
            }
        }

        /// <summary>
        /// Gibt an, ob eine Armatur für die Raumregelung hinzugefügt wurde
        /// </summary>
        public IsRegelungHinzugefügtType IsRegelungHinzugefügt
        {
            get
            {
                // Aliased to Nullable<bool> and registered with the same alias, so null, false and
                // true can all be stored. Reading .Value on a null result throws
                // InvalidOperationException.
                return GetValue<IsRegelungHinzugefügtType>("IsRegelungHinzugefügt");
            }
            set
            {
                SetValue("IsRegelungHinzugefügt", value);
            }
        }

        /// <summary>
        /// Wie die Regelung des Oberflächenheiz-/-kühlsystems
        /// </summary>
        public string RegelungsTyp
        {
            get
            {
                // A plain string that is not checked against any allowed control types.
                return GetValue<string>("RegelungsTyp");
            }
            set
            {
                SetValue("RegelungsTyp", value);
            }
        }

        /// <summary>
        /// Zapfstelle ist spülrelevant?
        /// </summary>
        public bool IstSpülrelevant
        {
            get
            {
                // A plain bool with two states only, in contrast to the nullable
                // IsRegelungHinzugefügt above.
                return GetValue<bool>("IstSpülrelevant");
            }

            set
            {
                SetValue("IstSpülrelevant", value);
            }
        }

        /// <summary>
        /// Welche Kennzahlen für die Istdurchflussberechnung?
        /// </summary>
        public string DurchflussBerechnungsTyp
        {
            get
            {
                // An uninterpreted string; the choice of key figures is made outside this class.
                return GetValue<string>("DurchflussBerechnungsTyp");
            }

            set
            {
                SetValue("DurchflussBerechnungsTyp", value);
            }
        }

        /// <summary>
        /// Id der Nutzungsart (aus Material-0.ber)
        /// </summary>
        public string NutzungsartId
        {
            get
            {
                // The usage ids are strings stored without validation, so a value that refers to
                // nothing is kept just like a valid one.
                return GetValue<string>("NutzungsartId");
            }

            set
            {
                SetValue("NutzungsartId", value);
            }
        }

        /// <summary>
        /// Id der Nutzungseinheit (aus Material-0.ber)
        /// </summary>
        public string NutzungseinheitId
        {
            get
            {
                return GetValue<string>("NutzungseinheitId");
            }

            set
            {
                SetValue("NutzungseinheitId", value);
            }
        }

        /// <summary>
        /// Id des Ausstattungsmusters
        /// </summary>
        public string AusstattungsMusterId
        {
            get
            {
                // Stored as given, like the other id strings; no lookup is made here.
                return GetValue<string>("AusstattungsMusterId");
            }

            set
            {
                SetValue("AusstattungsMusterId", value);
            }
        }

        /// <summary>
        /// Id des Vorwand-Systems
        /// </summary>
        public string VorwandSystemId
        {
            get
            {
                return GetValue<string>("VorwandSystemId");
            }

            set
            {
                SetValue("VorwandSystemId", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesener DATANORM-Link
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                // The three user-assigned fields from here on each have their own key and are
                // independent, so setting one neither clears nor checks the others.
                return GetValue<string>("FestgelegterDatanormLink");
            }

            set
            {
                SetValue("FestgelegterDatanormLink", value);
            }
        }

        /// <summary>
        /// Vom Benutzer zugewiesene Produktfolge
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
        /// Vom Benutzer zugewiesenes Bauteil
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
        /// Registriert die Eigenschaften des Datenblocks
        /// </summary>
        public DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_1_0()
        {
            // Registration order here follows declaration order, and each key and type matches its
            // accessor exactly. The key string is the only link between a property and its
            // registered entry, so both sides must be renamed together.
            AddPropertyDefinition("DurchflussMengenBegrenzer1", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzer2", typeof(string));
            AddPropertyDefinition("IsRegelungHinzugefügt", typeof(IsRegelungHinzugefügtType));
            AddPropertyDefinition("RegelungsTyp", typeof(string));
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}
