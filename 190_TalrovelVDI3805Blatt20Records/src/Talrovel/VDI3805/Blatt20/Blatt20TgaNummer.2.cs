/*
 * Gives the sheet 20 TGA number record, code 800 under 110, typed access to the sheet 20 records
 * it refers to. Each index property hides its TgaNummer counterpart with new and returns the
 * constant 22. Each record property passes its index to Parent?.GetRecordByIndex for the matching
 * sheet 20 type, so all twelve accessors look up the same index. The members are hidden, not
 * overridden, so code holding the object as a TgaNummer reaches the base members instead.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20
{
    [VdiRecord(20, "800", "TGA-Nummer (800)", "110", true)]
    public class Blatt20TgaNummer : TgaNummer
    {
        /// <summary>
        /// These fixed values ignore the record's own data. Changing one moves only the accessor
        /// that reads it, because each record property below reads its own index property.
        /// </summary>
        [Browsable(false)]
        public new int? Trinkwasserspeicher_Index => 22;
        [Browsable(false)]
        public new int? SpeicherNachEnv_Index => 22;
        [Browsable(false)]
        public new int? Speicher_Index => 22;
        [Browsable(false)]
        public new int? ElektrischeZusatzwärmequelle_Index => 22;
        [Browsable(false)]
        public new int? InterneWärmeübertragerDoppelmantel_Index => 22;
        [Browsable(false)]
        public new int? ExterneWärmeübertrager_Index => 22;
        [Browsable(false)]
        public new int? Leistungskennzahlen_Index => 22;
        [Browsable(false)]
        public new int? Trinkwassererwärmung_Index => 22;
        [Browsable(false)]
        public new int? Durchlauferhitzer_Index => 22;
        [Browsable(false)]
        public new int? ElektroWarmwasserspeicher_Index => 22;
        [Browsable(false)]
        public new int? Frischwasserstation_Index => 22;
        [Browsable(false)]
        public new int? Ladestation_Index => 22;
        /// <summary>
        /// When Parent is null, the whole lookup yields null, so callers of every accessor here
        /// must handle null.
        /// </summary>
        [Browsable(false)]
        public new Blatt20.Records.Trinkwasserspeicher Trinkwasserspeicher => Parent?.GetRecordByIndex<Blatt20.Records.Trinkwasserspeicher>(Trinkwasserspeicher_Index);
        [Browsable(false)]
        public new Blatt20.Records.SpeicherNachEnv SpeicherNachEnv => Parent?.GetRecordByIndex<Blatt20.Records.SpeicherNachEnv>(SpeicherNachEnv_Index);
        [Browsable(false)]
        public new Blatt20.Records.Speicher Speicher => Parent?.GetRecordByIndex<Blatt20.Records.Speicher>(Speicher_Index);
        /// <summary>
        /// Reads ElektrischeZusatzwärmequelle_Index, so with the value 22 it asks the container for
        /// index 22, typed as the sheet 20 electric auxiliary heat source record.
        /// </summary>
        [Browsable(false)]
        public new Blatt20.Records.ElektrischeZusatzwärmequelle ElektrischeZusatzwärmequelle => Parent?.GetRecordByIndex<Blatt20.Records.ElektrischeZusatzwärmequelle>(ElektrischeZusatzwärmequelle_Index);
        [Browsable(false)]
        public new Blatt20.Records.InterneWärmeübertragerDoppelmantel InterneWärmeübertragerDoppelmantel => Parent?.GetRecordByIndex<Blatt20.Records.InterneWärmeübertragerDoppelmantel>(InterneWärmeübertragerDoppelmantel_Index);
        [Browsable(false)]
        public new Blatt20.Records.ExterneWärmeübertrager ExterneWärmeübertrager => Parent?.GetRecordByIndex<Blatt20.Records.ExterneWärmeübertrager>(ExterneWärmeübertrager_Index);
        [Browsable(false)]
        public new Blatt20.Records.Leistungskennzahlen Leistungskennzahlen => Parent?.GetRecordByIndex<Blatt20.Records.Leistungskennzahlen>(Leistungskennzahlen_Index);
        [Browsable(false)]
        public new Blatt20.Records.Trinkwassererwärmung Trinkwassererwärmung => Parent?.GetRecordByIndex<Blatt20.Records.Trinkwassererwärmung>(Trinkwassererwärmung_Index);
        [Browsable(false)]
        public new Blatt20.Records.Durchlauferhitzer Durchlauferhitzer => Parent?.GetRecordByIndex<Blatt20.Records.Durchlauferhitzer>(Durchlauferhitzer_Index);
        [Browsable(false)]
        public new Blatt20.Records.ElektroWarmwasserspeicher ElektroWarmwasserspeicher => Parent?.GetRecordByIndex<Blatt20.Records.ElektroWarmwasserspeicher>(ElektroWarmwasserspeicher_Index);
        [Browsable(false)]
        public new Blatt20.Records.Frischwasserstation Frischwasserstation => Parent?.GetRecordByIndex<Blatt20.Records.Frischwasserstation>(Frischwasserstation_Index);
        /// <summary>
        /// The hiding applies only through a Blatt20TgaNummer reference; through a TgaNummer
        /// variable, the base Ladestation member is used.
        /// </summary>
        [Browsable(false)]
        public new Blatt20.Records.Ladestation Ladestation => Parent?.GetRecordByIndex<Blatt20.Records.Ladestation>(Ladestation_Index);
    }
}
