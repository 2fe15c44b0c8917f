/*
 * Maps record 710.06 of sheet 40, the equipment of a grease separator, onto nullable properties
 * numbered 3 to 14 by their VdiDisplayName. Most fields are flags coded 0 = no, 1 = yes, and the
 * rest are small choice codes listed in their Description; null leaves a field unset. The fourth
 * VdiRecord argument, 700, matches the key declared on Produktelementdaten, and the constructor
 * hands its arguments to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.06", "Ausstattung Fettabscheider (710.06)", "700")]
    public class AusstattungFettabscheider : Vdi3805RecordIndexed
    {
        public AusstattungFettabscheider(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Applies only to installation in the ground, per its description, while field 4 covers
        /// free-standing installation; the class stores both without checking which one applies.
        /// </summary>
        [VdiDisplayName(3, "Probenahmeschacht vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja Anmerkung: Gilt nur für Erdeinbau")]
        public int? ProbenahmeschachtVorhanden { get; set; }

        [VdiDisplayName(4, "Probenahmeeinrichtung vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja Anmerkung: Gilt nur für Freiaufstellung")]
        public int? ProbenahmeeinrichtungVorhanden { get; set; }

        /// <summary>
        /// 1 = full emptying, 2 = partial emptying, where partial means the light and heavy phases
        /// are taken out separately.
        /// </summary>
        [VdiDisplayName(5, "Entleerungsart")]
        [Category("Satzdaten")]
        [Description("1 = Vollentleerung, 2 = Teilentleerung Anmerkung: für Teilentleerung Separate Entnahme der leichten und schweren Phase")]
        public int? Entleerungsart { get; set; }

        [VdiDisplayName(6, "Entleerungseinrichtung")]
        [Category("Satzdaten")]
        [Description("1 = Sauganschluss, 2 = manuell gesteuerte Entleerungspumpe , 3 = automatisch gesteuerte Entleerungspumpe")]
        public int? Entleerungseinrichtung { get; set; }

        [VdiDisplayName(7, "Absperreinrichtung (zur Wartung für Entsorgungspumpe) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Absperreinrichtung { get; set; }

        [VdiDisplayName(8, "Homogenisierung vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? HomogenisierungVorhanden { get; set; }

        [VdiDisplayName(9, "Innenreinigung")]
        [Category("Satzdaten")]
        [Description("1 = manuell gesteuert, 2 = automatisch gesteuert")]
        public int? Innenreinigung { get; set; }

        /// <summary>
        /// Meaningful only when field 9, Innenreinigung, is set: for example Innenreinigung = 2
        /// with Reinigungsmedium = 1 means automatic cleaning with warm water, while a null
        /// Innenreinigung leaves this code without meaning; nothing here checks the pairing.
        /// </summary>
        [VdiDisplayName(10, "Reinigungsmedium")]
        [Category("Satzdaten")]
        [Description("1 = Warmwasser (PWH), 2 = Kaltwasser (PWC) Anmerkung: nur wenn ldf. Nr. 9 gefüllt")]
        public int? Reinigungsmedium { get; set; }

        /// <summary>
        /// 1 = manual refilling through the filling unit, 2 = automatic refilling with filling unit
        /// and solenoid valve.
        /// </summary>
        [VdiDisplayName(11, "Wiederbefüllung nach Entleerung")]
        [Category("Satzdaten")]
        [Description("1 = manuell mit Fülleinrichtung, 2 = automatisch mit Fülleinrichtung und Magnetventil")]
        public int? WiederbefüllungNachEntleerung { get; set; }

        [VdiDisplayName(12, "Automatische Frischwassernachspeisung des Geruchverschlusses der Fülleinrichtung vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? AutomatischeFrischwassernachspeisungDesGeruchverschlussesDerFülleinrichtungVorhanden { get; set; }

        [VdiDisplayName(13, "Schauglas für die abgeschiedene Fettschicht vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? SchauglasFürDieAbgeschiedeneFettschichtVorhanden { get; set; }

        [VdiDisplayName(14, "Wasserdichte Anbindung des Aufsatzstücks an die Bodenplatte (z.B. Dichtung, Flansch) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? WasserdichteAnbindungDesAufsatzstücksAnDieBodenplatte { get; set; }
    }
}
