/*
 * Models VDI 3805 sheet 29 record 710.14, the connection data for one pipe dimension, nested under
 * record 710.01 as the ParentRecord type QuerschnittsbezogeneRohrdaten shows. It holds a link to
 * the record 970 that lists all connections involved, plus a sub-record link and a welding pipe
 * loss in metres for each of connections 1 and 2. The two connection links are not stored. They
 * are worked out on every read by private helpers, and their private setters throw away any value
 * assigned. The VdiDisplayName numbers 3 to 7 fix the field order.
 */
using System;
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// Abmessungsbezogene Rohr-Anschlussdaten (710.14)
    /// </summary>
    [VdiRecord(29, "710.14", "Abmessungsbezogene Rohr-Anschlussdaten (710.14)", "710.01", false, false)]
    public class AbmessungsbezogeneRohrAnschlussdaten : Vdi3805RecordIndexed
    {
        #region Parent Records

        /// <summary>
        /// Setzt die Record-Links und Icons auf Grundlage der bekannten Lib
        /// </summary>
        protected override void InitializeProperties()
        {
        }


        #endregion
        /// <summary>
        /// Hidden from the property grid by Browsable(false). As a get-only auto-property it can
        /// only be set during construction, and nothing in this class sets it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public QuerschnittsbezogeneRohrdaten ParentRecord { get; }

        /// <summary>
        /// Index zu Anschlüssen der abmessungsbezogenen Anschlussdaten
        /// </summary>
        [System.ComponentModel.Description("Identisch mit dem in der Satzart 720 ausgewählten Index der Satzart 970")]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse")]
        public RecordLink Index970 { get; set; }

        /// <summary>
        /// Index zum Schweißverbindungsanschluss von 720 = 2 
        /// </summary>
        [VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses 1")]
        [System.ComponentModel.Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        [System.ComponentModel.Category("Satzdaten")]
        public SubRecordLink IndexAnschluss1
        {
            // Computed afresh on each read. The 'as' cast turns a RecordLink that is not a
            // SubRecordLink into null instead of throwing.
            get => GetAnschluss1Link() as SubRecordLink;
            // The empty body discards any assigned value, so the getter's computed link is the
            // only value ever seen.
            private set
            {

            }
        }

        /// <summary>
        /// Bei Schweißverbindungen, in meter angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(5, "Rohrverlust an Anschluss 1 bei Schweißverbindungen")]
        public double? RohrverlustAnschluss1 { get; set; }


        /// <summary>
        /// Index zum Schweißverbindungsanschluss von 720 = 2 
        /// </summary>
        [System.ComponentModel.Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        [VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses 2")]
        [System.ComponentModel.Category("Satzdaten")]
        public SubRecordLink IndexAnschluss2
        {
            // Works like IndexAnschluss1, but through GetAnschluss2Link.
            get => GetAnschluss2Link() as SubRecordLink;
            // Assignments are ignored here too, so the value always comes from the getter.
            private set
            {

            }
        }

        /// <summary>
        /// Bei Schweißverbindungen, in meter angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(7, "Rohrverlust an Anschluss 2 bei Schweißverbindungen")]
        public double? RohrverlustAnschluss2 { get; set; }


        /// <summary>
        /// Get-only with no initializer, so it reads as null in this class.
        /// </summary>
        public override ImageSource Image { get; }


        /// <summary>
        /// Source of IndexAnschluss1. It returns null, so that property reads as null.
        /// </summary>
        private RecordLink GetAnschluss1Link()
        {
            return null;
        }
        
        /// <summary>
        /// Source of IndexAnschluss2. It returns null in the same way.
        /// </summary>
        private RecordLink GetAnschluss2Link()
        {
            return null;
        }
    }
}
