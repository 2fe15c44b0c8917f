/*
 * Stores the double-connection draw-off characteristics under DataBlockDefinition 3, 0 with the
 * name EntnahmeSpülventilMitDoppelAnschlussMerkmale. It carries the sixteen keys of the (2, 0)
 * class in this document plus IsTemperaturGeführt, for seventeen in all. Each property forwards to
 * the inherited GetValue or SetValue with a fixed key string. The constructor registers every key
 * with the exact type its accessor uses, so that string is the only bond between an accessor and
 * its stored entry.
 */
using System;
using Talrovel.Core.IronPersistence.Data;
using IsRegelungHinzugefügtType = System.Nullable<bool>;
using IsTemperaturGeführtType = System.Boolean;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Merkmale, welche für KernLogik-Belange gespeichert werden müssen
    /// </summary>
    [DataBlockDefinition(3, 0, "EntnahmeSpülventilMitDoppelAnschlussMerkmale")]
    public class DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// Durchflussmengenbegrenzer für EG
        /// </summary>
        public string DurchflussMengenBegrenzer1
        {
            get
            {
                // Limiter 1 and limiter 2 have separate keys and no default counterpart, and this
                // class never derives one from the other.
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
                // The alias is Nullable<bool>, so true, false and null can all be stored. Callers
                // must handle null before using .Value.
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
                // A string with no check against allowed control types.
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
                // A plain bool, unlike the nullable regulation flag above.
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
                // An uninterpreted string; the calculation it selects is chosen elsewhere.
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
                // Ids are stored as given, and an unknown id is not rejected.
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
                // Stored as a plain string with no catalogue check, like the usage ids.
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
                // The user-assigned link, product line and component use independent keys with no
                // cross-check.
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
        /// Vom Benutzer zugewiesene Abflusskennzahl
        /// </summary>
        public string FestgelegteAbflusskennzahlId
        {
            get
            {
                // A string id stored without validation.
                return GetValue<string>("FestgelegteAbflusskennzahlId");
            }

            set
            {
                SetValue("FestgelegteAbflusskennzahlId", value);
            }
        }

        /// <summary>
        /// Der vom Benutzer festgelegte Anschlusswert
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            get
            {
                // Typed double?, so an unset value is null rather than 0.0.
                return GetValue<double?>("FestgelegterAnschlusswert");
            }

            set
            {
                SetValue("FestgelegterAnschlusswert", value);
            }
        }

        /// <summary>
        /// Die vom Benutzer festgelegte Mindest-Nennweite
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            get
            {
                // Typed int?, and not checked against any list of nominal widths.
                return GetValue<int?>("FestgelegteMindestNennweite");
            }

            set
            {
                SetValue("FestgelegteMindestNennweite", value);
            }
        }

        /// <summary>
        /// Die Zapfstelle soll temperaturgeführt installiert werden
        /// </summary>
        public IsTemperaturGeführtType IsTemperaturGeführt
        {
            get
            {
                // IsTemperaturGeführtType aliases System.Boolean, so unlike IsRegelungHinzugefügt
                // this flag cannot be null and has exactly two states.
                return GetValue<IsTemperaturGeführtType>("IsTemperaturGeführt");
            }

            set
            {
                SetValue("IsTemperaturGeführt", value);
            }
        }

        /// <summary>
        /// Registriert die Eigenschaften des Datenblocks
        /// </summary>
        public DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0()
        {
            // Seventeen registrations, one for each accessor, in declaration order.
            // IsTemperaturGeführt is registered last with its non-nullable alias, which matches
            // the type its getter requests.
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
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
            AddPropertyDefinition("IsTemperaturGeführt", typeof(IsTemperaturGeführtType));
        }
    }
}
