/*
 * Extends the Blatt01 TGA number record (type 800) for Blatt 20 so it can reach the storage
 * records. Twelve _Index properties each read a record index with GetRecordIndex. Twelve typed
 * properties then pass that index, with a fixed record-type code, to GetIndexedRecord over
 * Produktelementdaten. Every property is an expression body, so it is recomputed on each read and
 * nothing is cached. SpeicherArtLoader supplies this project's string resources to code that works
 * through Tools.IResourceLoader.
 */
using System.Text;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt20.Records;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20
{
    [VdiRecord(20, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt20TgaNummer: Blatt01.TgaNummer
    {
        public Blatt20TgaNummer(Vdi3805Library vdi3805Library,
            string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The first arguments climb by 3 from 53 to 86, and each call passes 3 as its second
        /// argument. The order matches the typed properties below: Trinkwasserspeicher_Index (53)
        /// feeds Trinkwasserspeicher, SpeicherNachEnv_Index (56) feeds SpeicherNachEnv, and so on.
        /// </summary>
        [Browsable(false)]
        public int? Trinkwasserspeicher_Index => GetRecordIndex(53, 3);

        [Browsable(false)]
        public int? SpeicherNachEnv_Index => GetRecordIndex(56, 3);

        [Browsable(false)]
        public int? Speicher_Index => GetRecordIndex(59, 3);

        [Browsable(false)]
        public int? ElektrischeZusatzwärmequelle_Index => GetRecordIndex(62, 3);

        [Browsable(false)]
        public int? InterneWärmeübertragerDoppelmantel_Index => GetRecordIndex(65, 3);

        [Browsable(false)]
        public int? ExterneWärmeübertrager_Index => GetRecordIndex(68, 3);

        [Browsable(false)]
        public int? Leistungskennzahlen_Index => GetRecordIndex(71, 3);

        [Browsable(false)]
        public int? Trinkwassererwärmung_Index => GetRecordIndex(74, 3);

        [Browsable(false)]
        public int? Durchlauferhitzer_Index => GetRecordIndex(77, 3);

        [Browsable(false)]
        public int? ElektroWarmwasserspeicher_Index => GetRecordIndex(80, 3);

        [Browsable(false)]
        public int? Frischwasserstation_Index => GetRecordIndex(83, 3);

        [Browsable(false)]
        public int? Ladestation_Index => GetRecordIndex(86, 3);

        /// <summary>
        /// Each code string is written by hand. For the shown classes it matches their VdiRecord
        /// code (710.01, 710.02, 710.03), but the compiler does not check the pairing, so changing
        /// one side means changing the other.
        /// </summary>
        [Browsable(false)]
        public Trinkwasserspeicher Trinkwasserspeicher => GetIndexedRecord<Trinkwasserspeicher>(Produktelementdaten, Trinkwasserspeicher_Index, "710.01");

        [Browsable(false)]
        public SpeicherNachEnv SpeicherNachEnv => GetIndexedRecord<SpeicherNachEnv>(Produktelementdaten, SpeicherNachEnv_Index, "710.02");

        [Browsable(false)]
        public Speicher Speicher => GetIndexedRecord<Speicher>(Produktelementdaten, Speicher_Index, "710.03");

        [Browsable(false)]
        public ElektrischeZusatzwärmequelle ElektrischeZusatzwärmequelle => GetIndexedRecord<ElektrischeZusatzwärmequelle>(Produktelementdaten, ElektrischeZusatzwärmequelle_Index, "710.04");

        [Browsable(false)]
        public InterneWärmeübertragerDoppelmantel InterneWärmeübertragerDoppelmantel => GetIndexedRecord<InterneWärmeübertragerDoppelmantel>(Produktelementdaten, InterneWärmeübertragerDoppelmantel_Index, "710.05");

        [Browsable(false)]
        public ExterneWärmeübertrager ExterneWärmeübertrager => GetIndexedRecord<ExterneWärmeübertrager>(Produktelementdaten, ExterneWärmeübertrager_Index, "710.06");

        [Browsable(false)]
        public Leistungskennzahlen Leistungskennzahlen => GetIndexedRecord<Leistungskennzahlen>(Produktelementdaten, Leistungskennzahlen_Index, "710.07");

        [Browsable(false)]
        public Trinkwassererwärmung Trinkwassererwärmung => GetIndexedRecord<Trinkwassererwärmung>(Produktelementdaten, Trinkwassererwärmung_Index, "710.08");

        [Browsable(false)]
        public Durchlauferhitzer Durchlauferhitzer => GetIndexedRecord<Durchlauferhitzer>(Produktelementdaten, Durchlauferhitzer_Index, "710.09");

        [Browsable(false)]
        public ElektroWarmwasserspeicher ElektroWarmwasserspeicher => GetIndexedRecord<ElektroWarmwasserspeicher>(Produktelementdaten, ElektroWarmwasserspeicher_Index, "710.10");

        /// <summary>
        /// After 710.10 the codes jump to 710.12 and 710.14 for the last two properties.
        /// </summary>
        [Browsable(false)]
        public Frischwasserstation Frischwasserstation => GetIndexedRecord<Frischwasserstation>(Produktelementdaten, Frischwasserstation_Index, "710.12");

        [Browsable(false)]
        public Ladestation Ladestation => GetIndexedRecord<Ladestation>(Produktelementdaten, Ladestation_Index, "710.14");
    }

    /// <summary>
    /// Exposes the string table of this project's Properties.Resources through the
    /// Tools.IResourceLoader interface.
    /// </summary>
    public class SpeicherArtLoader : Tools.IResourceLoader
    {
        /// <inheritdoc />
        public string GetStringResource(string resourceName, System.Globalization.CultureInfo cultureInfo)
        {
            // ResourceManager.GetString returns null for an unknown name and uses the current UI
            // culture when cultureInfo is null.
            return Properties.Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
