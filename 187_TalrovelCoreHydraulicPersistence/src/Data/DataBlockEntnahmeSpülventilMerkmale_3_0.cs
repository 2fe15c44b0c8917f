/*
 * Keeps the stored characteristics of a flush-valve draw-off point as a keyed, typed property bag
 * on top of DataBlock. Each public property is a pass-through: its getter calls the inherited
 * GetValue with a fixed string key, and its setter calls SetValue with the same key, so this class
 * keeps no value in a field of its own. The constructor registers all twenty keys with their types
 * through AddPropertyDefinition. The DataBlockDefinition attribute tags the class with 3, 0 and
 * the block name EntnahmeSpülventilMerkmale, which matches the class-name suffix. An accessor and
 * its registration are linked only by an identical key string and type.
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
    [DataBlockDefinition(3, 0, "EntnahmeSpülventilMerkmale")]
    public class DataBlockEntnahmeSpülventilMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// Gibt an, ob eine Armatur für die Raumregelung hinzugefügt wurde
        /// </summary>
        public IsRegelungHinzugefügtType IsRegelungHinzugefügt
        {
            get
            {
                // IsRegelungHinzugefügtType is an alias for Nullable<bool>, and the constructor
                // registers the key with that same alias, so the flag has three states. A caller
                // that reads .Value on a null result gets an InvalidOperationException, so null
                // must be handled apart from false.
                return GetValue<IsRegelungHinzugefügtType>("IsRegelungHinzugefügt");
            }
            set
            {
                SetValue("IsRegelungHinzugefügt", value);
            }
        }

        /// <summary>
        /// Wie die Regelung der Heizung bzw. Kühlung
        /// </summary>
        public string RegelungsTyp
        {
            get
            {
                // The control type is kept as a plain string. Nothing in this class limits it to a
                // set of allowed values, so any string or null that is assigned goes to SetValue
                // unchanged.
                return GetValue<string>("RegelungsTyp");
            }
            set
            {
                SetValue("RegelungsTyp", value);
            }
        }

        /// <summary>
        /// Durchflussmengenbegrenzer (gesetzt)
        /// </summary>
        public string DurchflussMengenBegrenzer
        {
            get
            {
                // The set limiter and its default (the next property) sit under two separate keys.
                // This class never copies one into the other, so any fallback from a missing set
                // value to the default has to happen in the calling code.
                return GetValue<string>("DurchflussMengenBegrenzer");
            }

            set
            {
                SetValue("DurchflussMengenBegrenzer", value);
            }
        }

        /// <summary>
        /// Durchflussmengenbegrenzer (Default-Wert)
        /// </summary>
        public string DurchflussMengenBegrenzerDefault
        {
            get
            {
                // Read and written on its own key only, so assigning DurchflussMengenBegrenzer
                // leaves this value as it was.
                return GetValue<string>("DurchflussMengenBegrenzerDefault");
            }

            set
            {
                SetValue("DurchflussMengenBegrenzerDefault", value);
            }
        }

        /// <summary>
        /// Volumenstrom welcher sich für die Zapfstelle aus den Eingaben Nutzungsart+Anzahl Personen ergeben soll
        /// </summary>
        public double? ZapfstelleVolumenstrom
        {
            get
            {
                // Declared and registered as double?, so an unset flow rate can be told apart from
                // an explicit 0.0. The number is stored as given; this class derives nothing from
                // usage type or person count itself.
                return GetValue<double?>("ZapfstelleVolumenstrom");
            }

            set
            {
                SetValue("ZapfstelleVolumenstrom", value);
            }
        }

        /// <summary>
        /// Mindestfließdruck der Zapfstelle
        /// </summary>
        public double? ZapfstelleMindestFließDruck
        {
            get
            {
                // No unit, range or sign check is made here, so a zero or negative pressure is
                // stored exactly as assigned. Null stays representable because the type is
                // double?.
                return GetValue<double?>("ZapfstelleMindestFließDruck");
            }

            set
            {
                SetValue("ZapfstelleMindestFließDruck", value);
            }
        }

        /// <summary>
        /// Geodätische Höhe der Zapfstelle - Wir brauchen das zur Berechnung der Zielhöhe für das Spülventil
        /// </summary>
        public double? ZapfstelleGeodätischeHöhe
        {
            get
            {
                // Also double?, so any code that computes the target height from it must cope with
                // null. The value is stored without a range or plausibility check, and a negative
                // height passes through unchanged.
                return GetValue<double?>("ZapfstelleGeodätischeHöhe");
            }

            set
            {
                SetValue("ZapfstelleGeodätischeHöhe", value);
            }
        }

        /// <summary>
        /// Zapfstelle ist spülrelevant?
        /// </summary>
        public bool IstSpülrelevant
        {
            get
            {
                // Unlike IsRegelungHinzugefügt, this flag is a plain bool registered as
                // typeof(bool). It therefore has only the two states true and false and no null
                // state.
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
                // Stored as an uninterpreted string. Which key figures it selects is decided by
                // code outside this class.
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
                // This id and NutzungseinheitId are plain strings with no lookup or validation
                // here, so an id that matches no entry is stored just like a valid one.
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
                // Like the usage ids, this id is stored as given and is not checked against any
                // catalogue.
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
                // A string id with its own key and no dependency on AusstattungsMusterId; both can
                // be set or left null on their own.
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
                // Each of the four Festgelegte string properties from here on uses its own key. A
                // user value can therefore be fixed for the DATANORM link, product line, component
                // and Abflusskennzahl independently, and the class enforces no dependency between
                // them.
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
                // Typed double?, so a missing user value can be stored as null, apart from an
                // explicit 0.0.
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
                // Typed int? for the same reason. The stored number is not checked against any
                // list of nominal sizes.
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
                // IsTemperaturGeführtType is an alias for System.Boolean, not Nullable<bool>.
                // Unlike IsRegelungHinzugefügt, this flag cannot be null and has only two states.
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
        public DataBlockEntnahmeSpülventilMerkmale_3_0()
        {
            // Each call pairs a key with the exact type its accessor passes to GetValue, for
            // example "ZapfstelleVolumenstrom" with double? and "FestgelegteMindestNennweite" with
            // int?, and all twenty pairs match. A new property needs both an accessor and a call
            // here with the same key string and type, because the key is the only link between
            // them.
            AddPropertyDefinition("IsRegelungHinzugefügt", typeof(IsRegelungHinzugefügtType));
            AddPropertyDefinition("RegelungsTyp", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzer", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzerDefault", typeof(string));
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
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
