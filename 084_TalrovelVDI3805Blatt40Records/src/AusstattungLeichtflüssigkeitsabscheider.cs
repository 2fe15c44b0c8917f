/*
 * Maps record 710.07 of sheet 40, the equipment of a light liquid separator, onto nullable
 * properties numbered 3 to 15. Most fields follow the 0 = no, 1 = yes scheme; field 11 adds 2 =
 * optional, and field 14 is a flow in l/s rather than a code. Two fields depend on others
 * according to their descriptions, which the class records but does not check. The constructor
 * passes its arguments on to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt40.Records
{
    [VdiRecord(40, "710.07", "Ausstattung Leichtflüssigkeitsabscheider (710.07)", "700")]
    public class AusstattungLeichtflüssigkeitsabscheider : Vdi3805RecordIndexed
    {
        public AusstattungLeichtflüssigkeitsabscheider(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [VdiDisplayName(3, "Probenahmeschacht vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja Anmerkung: Nur für Erdeinbau")]
        public int? ProbenahmeschachtVorhanden { get; set; }

        [VdiDisplayName(4, "Probenahmeeinrichtung vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja Anmerkung: Nur für Freiaufstellung")]
        public int? ProbenahmeeinrichtungVorhanden { get; set; }

        /// <summary>
        /// Unlike the grease separator equipment record, partial emptying here takes out only the
        /// light phase.
        /// </summary>
        [VdiDisplayName(5, "Entleerungsart")]
        [Category("Satzdaten")]
        [Description("1 = Vollentleerung, 2 = Teilentleerung Anmerkung: für Teilentleerung Separate Entnahme der leichten Phase")]
        public int? Entleerungsart { get; set; }

        [VdiDisplayName(6, "Entleerungseinrichtung")]
        [Category("Satzdaten")]
        [Description("1 = Sauganschluss, 2 = manuell gesteuerte Entleerungspumpe, 3 = automatisch gesteuerte Entleerungspumpe")]
        public int? Entleerungseinrichtung { get; set; }

        [VdiDisplayName(7, "Absperreinrichtung (zur Wartung für Entsorgungspumpe) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? Absperreinrichtung { get; set; }

        [VdiDisplayName(8, "Leichtflüssigkeitsabzugseinrichtung vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? LeichtflüssigkeitsabzugseinrichtungVorhanden { get; set; }

        /// <summary>
        /// Only meaningful together with field 8 set to 1: field 8 = 1 and field 9 = 1 means a
        /// draw-off device feeding a collecting tank, whereas field 9 with field 8 = 0 has no
        /// stated meaning.
        /// </summary>
        [VdiDisplayName(9, "Sammeltank für abgezogene Leichtflüssigkeit vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja Anmerkung: Gilt nur im Zusammenspiel von lfd. Nr. 8, Index 1 = ja")]
        public int? SammeltankFürAbgezogeneLeichtflüssigkeitVorhanden { get; set; }

        [VdiDisplayName(10, "Schauglas für die abgeschiedene Leichtflüssigkeit vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja Anmerkung: Nur für Freiaufstellung")]
        public int? SchauglasFürDieAbgeschiedeneLeichtflüssigkeitVorhanden { get; set; }

        /// <summary>
        /// A three-way code, 0 = no, 1 = yes, 2 = optional, so it cannot be read as a plain yes/no
        /// flag.
        /// </summary>
        [VdiDisplayName(11, "Untergestell für Abscheider (Höhenausgleich) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja, 2 = optional")]
        public int? UntergestellFürAbscheider { get; set; }

        [VdiDisplayName(12, "Koaleszenzeinrichtung ohne Hilfsmittel herausnehmbar")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? KoaleszenzeinrichtungOhneHilfsmittelHerausnehmbar { get; set; }

        [VdiDisplayName(13, "Integrierter Bypass vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? IntegrierterBypassVorhanden { get; set; }

        /// <summary>
        /// A quantity in litres per second, not a code, and stated only when field 13, the
        /// integrated bypass, is 1; it gives the largest inflow to the whole installation, for
        /// example 10.5 l/s, and null means not given.
        /// </summary>
        [VdiDisplayName(14, "Max. Zufluss zur Abscheideranlage", "l/s")]
        [Category("Satzdaten")]
        [Description("Anmerkung: Gilt nur im Zusammenspiel von lfd. Nr. 13, Index 1 = ja")]
        public double? Max { get; set; }

        [VdiDisplayName(15, "Wasserdichte Anbindung des Aufsatzstücks an die Bodenplatte (z.B. Dichtung, Flansch) vorhanden")]
        [Category("Satzdaten")]
        [Description("0 = nein, 1 = ja")]
        public int? WasserdichteAnbindungDesAufsatzstücksAnDieBodenplatte { get; set; }
    }
}
