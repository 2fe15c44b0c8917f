/*
 * Declares a persisted data block that holds descriptive and thermal fields of a heating surface,
 * registered under the block name HeizflächenMerkmale with the definition arguments 1 and 0. Each
 * property is a thin accessor: its getter calls the base class's GetValue with the property's own
 * type, and its setter hands the value to SetValue, so the class keeps no fields of its own. The
 * constructor registers one property definition per accessor, in declaration order, using the
 * accessor's exact spelling and type. When an accessor is renamed, retyped, added or removed, its
 * registration must be changed with it.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// <para>Zustätzliche Merkmale für eine Heizfläche.</para>
    /// </summary>
    [DataBlockDefinition(1, 0, "HeizflächenMerkmale")]
    public class DataBlockHeizflächenMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// <para>Name des Dokument auf der Festplatte</para>
        /// </summary>
        public string DOC_ID
        {
            // The getter passes no key to GetValue, so which stored entry it reads is decided
            // inside the base class; every other accessor here follows the same pattern.
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Zuvor vergebene Nummer der Heizfläche.</para>
        /// </summary>
        public string NR
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // aus dem Heizflächendokument ermitteln
        public string RAUM_NR
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // aus dem Heizflächendokument ermitteln
        public string RAUM_BEZEICHNUNG
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // aus dem Heizflächendokument ermitteln
        public string WOHNEINHEIT
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // aus dem Heizflächendokument ermitteln
        public string ETAGE
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public string BESCHREIBUNG
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public string HERSTELLER
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public int INDEX
        {
            // INDEX is a non-nullable int, unlike the nullable doubles further down, so it has no
            // way to express an absent value.
            get => GetValue<int>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public string TYPE
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public string ARTIKEL
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public string KURZTEXT1
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // von den Heizflächenlisten ermittelt
        public string KURZTEXT2
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        // vom Heizflächendokument ermittelt
        public double? VL_TEMP
        {
            // The four thermal values are double?, so null can stand for a value that was not
            // determined, kept apart from an actual 0.
            get => GetValue<double?>();

            set => SetValue(value);
        }

        // vom Heizflächendokument ermittelt
        public double? RL_TEMP
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        // vom Heizflächendokument ermittelt
        public double? LEISTUNG
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        // vom Heizflächendokument ermittelt
        public double? INHALT
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// DatanormLink, Produktfolge and BauteilId have no source note, unlike the fields above;
        /// they are plain strings and are registered last in the constructor.
        /// </summary>
        public string DatanormLink
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        public string Produktfolge
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        public string BauteilId
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// The constructor calls base() before registering anything, then adds all 20 definitions,
        /// one for each accessor above.
        /// </summary>
        public DataBlockHeizflächenMerkmale_1_0()
            : base()
        {
            // Each name string matches the property it belongs to letter for letter, including
            // case, as in DOC_ID here.
            AddPropertyDefinition("DOC_ID", typeof(string));

            AddPropertyDefinition("NR", typeof(string));

            AddPropertyDefinition("RAUM_NR", typeof(string));

            AddPropertyDefinition("RAUM_BEZEICHNUNG", typeof(string));

            AddPropertyDefinition("WOHNEINHEIT", typeof(string));

            AddPropertyDefinition("ETAGE", typeof(string));

            AddPropertyDefinition("BESCHREIBUNG", typeof(string));
            
            AddPropertyDefinition("HERSTELLER", typeof(string));
            
            // typeof(int) matches the non-nullable INDEX accessor and its GetValue<int>() call,
            // while the string fields around it use typeof(string).
            AddPropertyDefinition("INDEX", typeof(int));
            
            AddPropertyDefinition("TYPE", typeof(string));
            
            AddPropertyDefinition("ARTIKEL", typeof(string));

            AddPropertyDefinition("KURZTEXT1", typeof(string));
            
            AddPropertyDefinition("KURZTEXT2", typeof(string));
            
            // The four thermal registrations use typeof(double?) to match the nullable accessors
            // VL_TEMP, RL_TEMP, LEISTUNG and INHALT.
            AddPropertyDefinition("VL_TEMP", typeof(double?));
            
            AddPropertyDefinition("RL_TEMP", typeof(double?));
            
            AddPropertyDefinition("LEISTUNG", typeof(double?));
            
            AddPropertyDefinition("INHALT", typeof(double?));

            // These three string registrations close the list in the same order as their accessors
            // are declared.
            AddPropertyDefinition("DatanormLink", typeof(string));

            AddPropertyDefinition("Produktfolge", typeof(string));

            AddPropertyDefinition("BauteilId", typeof(string));
        }
    }
}
