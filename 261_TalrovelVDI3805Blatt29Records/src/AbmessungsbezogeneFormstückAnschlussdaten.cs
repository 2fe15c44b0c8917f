/*
 * Holds a 710.23 record that describes one connection path through a fitting: the from and to
 * connections, their weld pipe losses, the effective flow cross-section and the averaged loss
 * coefficient for that path. As in the pipe connection record, both connection indices are
 * sub-links resolved inside the 970 record named by Index970. Each such record must carry exactly
 * one 710.24 child that gives the flow direction at a connection.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Enums;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.23", "Abmessungsbezogene Formstück-Anschlussdaten (710.23)", "710.02")]
    [VdiRequiredSubRecord(typeof(StromrichtungsbezogeneFormstückAnschlussdaten), RecordRelation.One)]
    public class AbmessungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
    {
        public AbmessungsbezogeneFormstückAnschlussdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new AbmessungsbezogeneFormstückdaten ParentRecord => base.ParentRecord as AbmessungsbezogeneFormstückdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse"), Description("1 bis 2147483647; Identisch mit dem in Satzart 720 ausgewählten Index der Satzart 970")]
        public RecordLink Index970 { get; set; }

        /// <summary>
        /// Declared as RecordLink but filled with a SubRecordLink in InitializeProperties, so it
        /// resolves inside the 970 record that Index970 points at.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses (von)"), Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschlussVon { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Rohrverlust an Anschluss (von) bei Schweißverbindungen")]
        public double? RohrverlustAnschlussVon { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses (nach)"), Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschlussNach { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Rohrverlust an Anschluss (nach) bei Schweißverbindungen")]
        public double? RohrverlustAnschlussNach { get; set; }

        /// <summary>
        /// Dividing an applied volume flow by this area gives the velocity w used with ZetaWert;
        /// for example, 0.002 / 0.001 = 2.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Effektiver mediumführender Querschnitt"), Description("zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom")]
        public double? Querschnitt { get; set; }

        /// <summary>
        /// Worked example of the described formula: Zeta 0.5, w 2 and roh 1000 give dp = 0.5 · 4 ·
        /// 1000 / 2 = 1000.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Gemittelter Verlustbeiwert (Zeta) des Formstücks vom Anschlussweg zwischen Lfd. Nr. 4 und Lfd. Nr. 6"), Description("Zeta-Wert zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2")]
        public double? ZetaWert { get; set; }

        /// <summary>
        /// Marked as a required value, unlike the other fields of this record.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Kurzzeichen Einzelwiderstand"), Description("Werte siehe VDI 3805 - Blatt 29 - Tabelle 2"), VdiRequiredValue]
        public string Kurzzeichen { get; set; }

        protected override void InitializeProperties()
        {
            Index970 = new RecordLink("970", this);
            IndexAnschlussVon = new SubRecordLink("970.01", this, () => Index970);
            IndexAnschlussNach = new SubRecordLink("970.01", this, () => Index970);

            base.InitializeProperties();
        }
    }
}
