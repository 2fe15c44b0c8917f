/*
 * Declares a persisted block with the same block name HeizflächenMerkmale as
 * DataBlockHeizflächenMerkmale_1_0, but with 2 as the first definition argument. It holds 25
 * heating-surface fields: the 20 of that class plus DOC_NAME and the four bool flags VL_TEMP_EXT,
 * RL_TEMP_EXT, LEISTUNG_EXT and INHALT_EXT. As in that class, each property only forwards to the
 * base class's GetValue and SetValue with its own type. The constructor registers one definition
 * per property with an identical name and type. In both the declarations and the registrations,
 * DOC_NAME comes right after DOC_ID, and the flags come after INHALT and before DatanormLink.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// <para>Zustätzliche Merkmale für eine Heizfläche.</para>
    /// </summary>
    [DataBlockDefinition(2, 0, "HeizflächenMerkmale")]
    public class DataBlockHeizflächenMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// <para>Name des Dokument auf der Festplatte</para>
        /// </summary>
        public string DOC_ID
        {
            get => GetValue<string>();

            set => SetValue(value);
        }

        /// <summary>
        /// <para>Name, ausgelsesen aus dem Dokument</para>
        /// </summary>
        public string DOC_NAME
        {
            // DOC_NAME is the field this block adds next to DOC_ID. Both are strings, and only
            // DOC_ID also appears in DataBlockHeizflächenMerkmale_1_0.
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
            // INDEX stays a non-nullable int here, as in DataBlockHeizflächenMerkmale_1_0, so its
            // registration further down uses typeof(int).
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

        /// <summary>
        /// Unlike in DataBlockHeizflächenMerkmale_1_0, the four nullable thermal values carry no
        /// source note here. Their types are unchanged, so null can still mark a value that was not
        /// determined.
        /// </summary>
        public double? VL_TEMP
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        public double? RL_TEMP
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        public double? LEISTUNG
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        public double? INHALT
        {
            get => GetValue<double?>();

            set => SetValue(value);
        }

        /// <summary>
        /// The four flags are non-nullable bool and each one is named after one thermal value above
        /// with the suffix _EXT, for example VL_TEMP_EXT for VL_TEMP. Because they are not
        /// nullable, a flag has no state besides true or false.
        /// </summary>
        public bool VL_TEMP_EXT
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }

        public bool RL_TEMP_EXT
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }

        public bool LEISTUNG_EXT
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }

        public bool INHALT_EXT
        {
            get => GetValue<bool>();

            set => SetValue(value);
        }
       
        /// <summary>
        /// DatanormLink, Produktfolge and BauteilId are kept unchanged from
        /// DataBlockHeizflächenMerkmale_1_0 and stay at the end of the declarations.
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
        /// The constructor calls base() first and then registers all 25 definitions, following the
        /// order in which the accessors are declared.
        /// </summary>
        public DataBlockHeizflächenMerkmale_2_0()
            : base()
        {
            AddPropertyDefinition("DOC_ID", typeof(string));

            // The DOC_NAME registration sits right after DOC_ID, matching its position among the
            // accessors.
            AddPropertyDefinition("DOC_NAME", typeof(string));

            AddPropertyDefinition("NR", typeof(string));

            AddPropertyDefinition("RAUM_NR", typeof(string));

            AddPropertyDefinition("RAUM_BEZEICHNUNG", typeof(string));

            AddPropertyDefinition("WOHNEINHEIT", typeof(string));

            AddPropertyDefinition("ETAGE", typeof(string));

            AddPropertyDefinition("BESCHREIBUNG", typeof(string));
            
            AddPropertyDefinition("HERSTELLER", typeof(string));
            
            // typeof(int) matches INDEX's GetValue<int>() call. Its neighbours use typeof(string)
            // because their accessors are strings.
            AddPropertyDefinition("INDEX", typeof(int));
            
            AddPropertyDefinition("TYPE", typeof(string));
            
            AddPropertyDefinition("ARTIKEL", typeof(string));

            AddPropertyDefinition("KURZTEXT1", typeof(string));
            
            AddPropertyDefinition("KURZTEXT2", typeof(string));
            
            // These typeof(double?) entries pair with the nullable thermal accessors and keep the
            // same order: VL_TEMP, RL_TEMP, LEISTUNG, INHALT.
            AddPropertyDefinition("VL_TEMP", typeof(double?));
            
            AddPropertyDefinition("RL_TEMP", typeof(double?));
            
            AddPropertyDefinition("LEISTUNG", typeof(double?));
            
            AddPropertyDefinition("INHALT", typeof(double?));

            // The four flag registrations use typeof(bool), matching the non-nullable accessors.
            // They are inserted between INHALT and DatanormLink.
            AddPropertyDefinition("VL_TEMP_EXT", typeof(bool));

            AddPropertyDefinition("RL_TEMP_EXT", typeof(bool));

            AddPropertyDefinition("LEISTUNG_EXT", typeof(bool));

            AddPropertyDefinition("INHALT_EXT", typeof(bool));

            // The three string registrations end the list, so the last definitions added are the
            // same as in DataBlockHeizflächenMerkmale_1_0.
            AddPropertyDefinition("DatanormLink", typeof(string));
            
            AddPropertyDefinition("Produktfolge", typeof(string));
            
            AddPropertyDefinition("BauteilId", typeof(string));
        }
    }
}
