namespace Talrovel.VDI3805.Blatt29.Records
{
    using Talrovel.VDI3805.Attributes;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;
    using System.Windows.Media;

    /// <summary>
    /// Der Satz enthält die längenbezogenen Rohrdaten.
    /// satzart  710.11
    /// </summary>
    [VdiRecord(29, "710.11", "Längenbezogene Rohrdaten (710.11)", "710.01")]
    public class LängenbezogeneRohrdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gets the parent record.
        /// </summary>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public QuerschnittsbezogeneRohrdaten ParentRecord { get; }

        /// <summary>
        /// Lieferform
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = Stange; 2 = Ring; 3 = Stück")]
        [VdiDisplayName(3, "Lieferform")]
        public int? Lieferform { get; set; }

        /// <summary>
        /// Lieferlänge
        /// </summary>
        [Category("Satzdaten")]
        [Description("Bestelllänge bzw. Lieferlänge")]
        [VdiDisplayName(4, "Lieferlänge", "m")]
        [VdiRequiredValue]
        public double? Lieferlänge { get; set; }

        /// <summary>
        /// Nutz-Rohrlänge
        /// </summary>
        [Category("Satzdaten")]
        [Description("ohne Muffen o.ä.")]
        [VdiDisplayName(5, "Nutzbare Rohrlänge", "m")]
        [VdiRequiredValue]
        public double? NutzbareRohrlänge { get; set; }

        /// <summary>
        /// Längenstufung
        /// </summary>
        [Category("Satzdaten")]
        [Description("leer: belibig kürzbar; =0: nicht kürzbar; >0: minimale abtrennbare Länge")]
        [VdiDisplayName(6, "Längenstufung", "m")]
        public double? Längenstufung { get; set; }

        /// <summary>
        /// Rohrgewicht
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Rohrgewicht pro Meter (leer)", "kg/m")]
        public double? Rohrgewicht { get; set; }

        /// <summary>
        /// Restlänge
        /// </summary>
        [Category("Satzdaten")]
        [Description("Diese Länge muss mindestens bleiben")]
        [VdiDisplayName(8, "Restlänge", "m")]
        public double? Restlänge { get; set; }

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <value>
        /// The image.
        /// </value>
        public override ImageSource Image
        {
            get
            {
                return Icons.Icons.Tube;
            }
        }

    }
}
