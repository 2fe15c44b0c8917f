using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.34	Verteilerstück als f(DN, Rohr usw.)
    /// </summary>
    [VdiRecord(32, "710.34", "Verteilerstück als f(DN, Rohr usw.) (710.34)", "710.03", false, false)]
    public class Verteilerstück : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The parent is Abgänge, record 710.03 in the VdiRecord attribute. The field is not
        /// assigned in the shown code.
        /// </summary>
        private Abgänge _parentRecord;

        /// <inheritdoc/>
        protected override void InitializeProperties()
        {
            // Only Index900_Verteilerstück is registered here. Index900_ZubehörAbgang, field 10,
            // is also a RecordLink with a private setter but is not in this list, so it does not
            // get the indexed handling this call provides.
            AddIndexedProperty("Index900_Verteilerstück");
        }
        /// <summary>
        /// Gets or sets the Abgänge record type the currently selected record belongs to.
        /// </summary>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public new Abgänge ParentRecord => _parentRecord ?? base.ParentRecord as Abgänge;

        #region Properties
        /// <summary>
        /// Index der Satzart 900 für das Verteilstück
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Index der Satzart 900 für das Verteilstück", false)]
        public RecordLink Index900_Verteilerstück { get; private set; }
        /// <summary>
        /// Gets the Kennung Rohrmaterial für Abgang.
        /// </summary>
        [Browsable(false)]
        [VdiDisplayName(4, "Kennung Rohrmaterial für Abgang", false)]
        public string KennungRohrmaterialAbgang { get; set; }
        /// <summary>
        /// Gets the Kennung Rohrmaterial für Abgang.
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"siehe Tabelle 1")]
        [DisplayName(@"04 - KennungRohrmaterial")]
        public KennungRohrmaterial KennungRohrmaterialEnum
        {
            get
            {
                int.TryParse(KennungRohrmaterialAbgang, out var wert);
                return (KennungRohrmaterial)wert;
            }
            set => KennungRohrmaterialAbgang = ((int)value).ToString();
        }
        /// <summary>
        /// Gets the Bezeichnung Rohrmaterial für Abgang.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Bezeichnung Rohrmaterial für Abgang", false)]
        public string BezeichnungRohrmaterialFürAbgang { get; set; }
        /// <summary>
        /// Anzahl der Abgänge des Verteilstücks
        /// </summary>
        [Category("Satzdaten")]
        [Description("normalerweise 2")]
        [VdiDisplayName(6, "Anzahl Abgänge des Verteilstücks", false)]
        public string AnzahlAbgängeDesVerteilstücks { get; set; }
        /// <summary>
        /// Außendurchmesser Abgang
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Außendurchmesser Abgang (mm)", false)]
        public double AußendurchmesserAbgang { get; set; } = 22;
        /// <summary>
        /// Wanddicke Abgang
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Wanddicke Abgang (mm)", false)]
        public double WanddickeAbgang { get; set; }

        /// <summary>
        /// Zeta-Wert Verteilstück
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Zeta-Wert des Verteilstücks", false)]
        public double ZetaWertDesVerteilstücks { get; set; }
        /// <summary>
        /// Field 10 links to record type 900 for accessories of the outlet. Unlike field 3, it is
        /// not passed to AddIndexedProperty.
        /// </summary>
        [VdiDisplayName(10, "Index auf Satzart 900 für Zubehör Abgang", false)]
        [Category("Satzdaten")]
        public RecordLink Index900_ZubehörAbgang { get; private set; }
        /// <summary>
        /// Kennung für Abgang
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"S = Standard, A = alternativ")]
        [VdiDisplayName(11, "Kennung für Abgang", false)]
        public string KennungFürAbgang { get; set; }
        /// <summary>
        /// Rundungswert
        /// immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...")]
        [VdiDisplayName(12, "Rundungswert", false)]
        public double Rundungswert { get; set; }
        #endregion
    }
}
