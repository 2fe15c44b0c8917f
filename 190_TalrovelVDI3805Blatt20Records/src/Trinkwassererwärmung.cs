/*
 * Holds one 710.08 record of drinking-water heating data under a Kenngrößen parent, with
 * efficiency, electrical draw, temperature limits and pressure as nullable doubles. The
 * constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.08", "Trinkwassererw\u00e4rmung (710.08)", "700")]
    public class Trinkwassererwärmung : Vdi3805RecordIndexed
    {
        public Trinkwassererwärmung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Null when the base parent is missing or is not a Kenngrößen.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// Applies to gas-heated tanks per DIN 3377, as described. For other tanks it has no stated
        /// meaning.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Erzeugerwirkungsgrad", "%")]
        [Description("f\u00fcr gasbeheizte Speicher nach DIN 3377")]
        public double? Erzeugerwirkungsgrad { get; set; }

        /// <summary>
        /// Excludes the UWP, whose draw is field 5. Both together give the full-load draw: for
        /// example, 30 W and 15 W make 45 W.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Elektrische Leistungsaufnahme des Speichers im Brauchwasserbetrieb bei Volllast (ohne UWP)", "W")]
        [Description("DIN 4701-10")]
        public double? ElektrischeLeistungsaufnahmeDesSpeichers { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Elektrische Leistungsaufnahme der UWP im Brauchwasserbetrieb bei Volllast", "W")]
        public double? ElektrischeLeistungsaufnahmeDerUwp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Brauchwassertemperatur maximal", "\u00b0C")]
        public double? BrauchwassertemperaturMaximal { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Brauchwassertemperatur minimal", "\u00b0C")]
        public double? BrauchwassertemperaturMinimal { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Maximaler Betriebs\u00fcberdruck Brauchwasserseite", "bar")]
        public double? MaximalerBetriebsüberdruckBrauchwasserseite { get; set; }
    }
}
