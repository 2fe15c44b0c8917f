/*
 * Holds one length-related pipe record of sheet 29 as nullable properties, each with a display
 * position, a description and the category "Satzdaten" for property-grid display. The last record
 * attribute argument, "710.01", is the code of QuerschnittsbezogeneRohrdaten, which is also the
 * type of ParentRecord.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    [VdiRecord(29, "710.11", "Längenbezogene Rohrdaten (710.11)", "710.01")]
    public class LängenbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        #region Parent

        /// <summary>
        /// Read-only to callers because it has no setter.
        /// </summary>
        [Browsable(false)]
        public QuerschnittsbezogeneRohrdaten ParentRecord { get; }

        #endregion

        [VdiDisplayName(3, "Lieferform")]
        [Description("1 = Stange; 2 = Ring; 3 = Stück")]
        [Category("Satzdaten")]
        public Int32? Lieferform { get; set; }
        [VdiDisplayName(4, "Lieferlänge")]
        [Description("Bestelllänge bzw. Lieferlänge")]
        [Category("Satzdaten")]
        public Double? Lieferlänge { get; set; }
        [VdiDisplayName(5, "Nutzbare Rohrlänge")]
        [Description("ohne Muffen o.ä.")]
        [Category("Satzdaten")]
        public Double? NutzbareRohrlänge { get; set; }
        /// <summary>
        /// Null and 0 mean different things here, so callers must not turn a missing value into 0
        /// when reading or writing it.
        /// </summary>
        [VdiDisplayName(6, "Längenstufung")]
        [Description("leer: belibig kürzbar; =0: nicht kürzbar; >0: minimale abtrennbare Länge")]
        [Category("Satzdaten")]
        public Double? Längenstufung { get; set; }
        [VdiDisplayName(7, "Rohrgewicht pro Meter (leer)")]
        [Category("Satzdaten")]
        public Double? Rohrgewicht { get; set; }

        /// <summary>
        /// No icon is supplied for this record type.
        /// </summary>
        public override ImageSource Image => null;
    }
}
