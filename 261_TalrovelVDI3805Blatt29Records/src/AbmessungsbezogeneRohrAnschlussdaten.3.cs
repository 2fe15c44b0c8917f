/*
 * Declares record type 710.14, the pipe connection data tied to a dimension, as an indexed
 * sheet-29 record. Its VdiRecord attribute names 710.01 as the parent record type. Its fields link
 * to other records: field 3 is a RecordLink to record type 970, and fields 4 and 6 are
 * SubRecordLinks to 970.01 entries for connections 1 and 2. Each connection link is followed by
 * that connection's pipe-loss value, so the layout alternates link, loss, link, loss from field 4
 * to field 7.
 */
namespace Talrovel.VDI3805.Blatt29.Records
{
    using Attributes;
    using System;
    using System.ComponentModel;
    using Talrovel.VDI3805;
    using Talrovel.VDI3805.Records;
    using Talrovel.VDI3805.Records.RecordLinks;
    using System.Windows.Media;
    using System.Runtime.CompilerServices;

    ///<summary>Sekundärdaten: Die Satzart 710.14 enthält die Abmessungsbezogenen Rohr-Anschlussdaten</summary>
    [VdiRecord(29, "710.14", "Abmessungsbezogene Rohr-Anschlussdaten (710.14)", "710.01", false, false)]
    public class AbmessungsbezogeneRohrAnschlussdaten : Vdi3805RecordIndexed
    {
        #region Methods
        /// <summary>
        /// This overrides the base record's initialization hook, and this record adds no steps of
        /// its own to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
        }

        #endregion

        #region Properties
        ///<summary>Übergeordneter Satz</summary>
        [Browsable(false)]
        public QuerschnittsbezogeneRohrdaten ParentRecord { get { return null; } }

        ///<summary>Identisch mit dem in der Satzart 720 ausgewählten Index der Satzart 970</summary>
        [VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse", false)]
        [Category("Satzdaten")]
        [Description("Identisch mit dem in der Satzart 720 ausgewählten Index der Satzart 970")]
        public Talrovel.VDI3805.Records.RecordLinks.RecordLink Index970 { get { return null; } set {} }

        /// <summary>
        /// Unlike Index970, this is a SubRecordLink, and its setter is private, so code outside the
        /// class can read it but not assign it. Per the Description, valid values run from 1 to
        /// 2147483647, which is int.MaxValue, so the full positive Int32 range is allowed.
        /// </summary>
        [VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses 1", false)]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public Talrovel.VDI3805.Records.RecordLinks.SubRecordLink IndexAnschluss1 { get { return null; } private set {} }

        ///<summary>Rohrverlust bei Schweißverbindungen an Anschluss 1</summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Rohrverlust an Anschluss 1 bei Schweißverbindungen", false)]
        public System.Nullable<System.Double> RohrverlustAnschluss1 { get { return null; } set {} }

        ///<summary>Demselben Format wie der Anschluss 1 der Satzart 710.14 entsprechend</summary>
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses 2", false)]
        public Talrovel.VDI3805.Records.RecordLinks.SubRecordLink IndexAnschluss2 { get { return null; } private set {} }

        ///<summary>Rohrverlust bei Schweißverbindungen an Anschluss 2</summary>
        [VdiDisplayName(7, "Rohrverlust an Anschluss 2 bei Schweißverbindungen", false)]
        [Category("Satzdaten")]
        public System.Nullable<System.Double> RohrverlustAnschluss2 { get { return null; } set {} }

        /// <summary>
        /// This is a read-only override of the base image property.
        /// </summary>
        public override ImageSource Image { get { return null; } }
        #endregion

        #region Private Methoden
        /// <summary>
        /// This returns RecordLink, the same type as Index970, not the SubRecordLink type of the
        /// two connection properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Talrovel.VDI3805.Records.RecordLinks.RecordLink ResolveRecordLink1()
        {
            return null;
        }

        /// <summary>
        /// This has the same return type and the same NoInlining setting as ResolveRecordLink1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Talrovel.VDI3805.Records.RecordLinks.RecordLink ResolveRecordLink2()
        {
            return null;
        }
        #endregion
    }
}
