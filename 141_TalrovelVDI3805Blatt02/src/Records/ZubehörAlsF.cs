/*
 * Holds the fields of a type 710.05 record under an ArmaturenGrunddaten parent: pipe material,
 * pipe dimensions and three links to records of types 300, 400 and 450. InitializeProperties
 * creates the links before the base step runs. The 450 link is tied to the 400 link through a
 * delegate rather than a fixed value.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "710.05", "Zubehör als f(DN, Rohr usw.) (710.05)", "700", false, false)]
    public class ZubehörAlsF : Vdi3805RecordIndexed
    {
        public ZubehörAlsF(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

		protected override void InitializeProperties()
		{
			// Both links pass "110" as a third argument, the same value ArmaturenGrunddaten names
			// in its VdiRecord attribute; the 160 links there pass none.
			Index300 = new RecordLink("300", this, "110");
			Index400 = new RecordLink("400", this, "110");

			// The lambda reads Index400 each time it is invoked, not once here, so the 450 link
			// follows whatever Index400 holds at that moment. With its private setter, only this
			// class can replace Index400.
			Index450 = new SubRecordLink("450", this, () => Index400);

			// Called last, so all three links already exist when the base step runs.
			base.InitializeProperties();
		}

        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // The as cast gives null instead of an exception when the parent is absent or of
            // another type.
            get { return base.ParentRecord as ArmaturenGrunddaten; }
        }

        #region Satzdaten : kurze Beschreibung

        /// <summary>
        /// siehe Tabelle 3
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Kennung Rohrmaterial", false)]
        [Description("siehe Tabelle 3")]
        public string KennungRohrmaterial { get; set; }

		/// <summary>
		/// bezieht sich auf Satzart 710.10, lfd. Nr. 3
		/// </summary>
		/// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", true)]
		[Description("bezieht sich auf Satzart 710.10, lfd. Nr. 3")]
        public string BezeichnungRohrmaterial { get; set; }

		/// <summary>
		/// leer oder 1 bis 999
		/// </summary>
		/// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Index Anschlussart aus Satzart 300", false)]
		[Description("leer oder 1 bis 999")]
        public RecordLink Index300 { get; private set; }

		/// <summary>
		/// leer oder 1 bis 999
		/// </summary>
		/// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Index Gehäusewerkstoff aus Satzart 400", false)]
		[Description("leer oder 1 bis 999")]
        public RecordLink Index400 { get; private set; }

		/// <summary>
		/// leer oder 1 bis 999
		/// </summary>
		/// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Index Oberfläche aus Satzart 450", false)]
		[Description("leer oder 1 bis 999")]
        public RecordLink Index450 { get; private set; }

        /// <summary>
        /// 1 bis 999 999
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Außendurchmesser Rohr", "mm", false)]
        [Description("1 bis 999 999")]
        public double? AußendruchmesserRohr { get; set; }

        /// <summary>
        /// 0,01 bis 99 999
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Rohrwanddicke", "mm", false)]
        [Description("0,01 bis 99 999")]
        public double? Rohrwanddicke { get; set; }
        #endregion
    }
}
