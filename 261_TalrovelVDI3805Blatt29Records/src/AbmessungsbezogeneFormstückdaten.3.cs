/*
 * Declares record type 710.02 of sheet 29 as an indexed VDI 3805 record: per its VdiRecord
 * attribute it hangs under record type 700, and the shell data of 710.21 hangs under it in turn.
 * Its data properties are numbered 3 through 10 by their VdiDisplayName attributes and grouped
 * under the "Satzdaten" category, while ParentRecord is kept out of browsing with
 * Browsable(false).
 */
namespace Talrovel.VDI3805.Blatt29.Records
{
    using Attributes;
    using System;
    using System.ComponentModel;
    using Talrovel.VDI3805;
    using Talrovel.VDI3805.Records;
    using System.Windows.Media;
    using System.Runtime.CompilerServices;

    ///<summary>Die Satzart 710.02 enthält die Abmessungsbezogenen Formstückdaten</summary>
    [VdiRecord(29, "710.02", "Abmessungsbezogene Formstückdaten (710.02)", "700", false, false)]
    public class AbmessungsbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        #region Properties
        ///<summary>Übergeordneter Satz</summary>
        [Browsable(false)]
        public Produktelemetdaten ParentRecord { get { return null; } }

        ///<summary>z.B. 'Bogen', 'Reduzierung', 'T-Stück'</summary>
        [Description("z.B. 'Bogen', 'Reduzierung', 'T-Stück'")]
        [VdiDisplayName(3, "Bennenung", false)]
        [Category("Satzdaten")]
        public System.String Bennenung { get { return null; } set {} }

        ///<summary>z.B. '16'</summary>
        [VdiDisplayName(4, "Nenndruck", false)]
        [Category("Satzdaten")]
        [Description("z.B. '16'")]
        public System.String Nenndruck { get { return null; } set {} }

        ///<summary>>0, auf den Normaldruck zu addieren</summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "max. zul. Überdruck", false)]
        [Description(">0, auf den Normaldruck zu addieren")]
        public System.Nullable<System.Double> MaxÜberdruck { get { return null; } set {} }

        ///<summary>>0 bis 1013,25, vom Normaldruck abzuziehen</summary>
        [VdiDisplayName(6, "max. zul. Unterdruck", false)]
        [Category("Satzdaten")]
        [Description(">0 bis 1013,25, vom Normaldruck abzuziehen")]
        public Nullable<Double> MaxUnterdruck { get { return null; } set {} }

        ///<summary>>0, auf den Normaldruck zu addieren</summary>
        [Description(">0, auf den Normaldruck zu addieren")]
        [Category("Satzdaten")]
        [VdiDisplayName(7, "max. zul. Dauer-Betriebsdruck", false)]
        public Nullable<Double> MaxBetriebsdruck { get { return null; } set {} }

        /// <summary>
        /// Field 8 is the lower bound of the continuous operating temperature range and field 9 the
        /// upper bound; unlike the pressure fields before them, neither carries a Description
        /// attribute.
        /// </summary>
        [VdiDisplayName(8, "min. zul. Dauer-Betriebstemperatur", false)]
        [Category("Satzdaten")]
        public Nullable<Double> MinBetriebstemperatur { get { return null; } set {} }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "max. zul. Dauer-Betriebstemperatur", false)]
        public Nullable<Double> MaxBetriebstemperatur { get { return null; } set {} }

        /// <summary>
        /// Field 10 is the last numbered field of this record, so a new field would take number 11.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Formstück-Gewicht", false)]
        public System.Nullable<System.Double> Gewicht { get { return null; } set {} }

        /// <summary>
        /// NoInlining keeps this override from being inlined, so it always runs as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// This is a read-only override of the base record's image property; it has no setter here.
        /// </summary>
        public override ImageSource Image { get { return null; } }
        #endregion
    }
}
