/*
 * Holds one set of handling dimensions beneath an Ablaufdaten parent. ArtDerMaße says whether
 * length, width and height are delivery, installation or tilt measures, and a mass and a text
 * description complete the record.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Einbringmaße: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public Einbringmaße(
            Vdi3805Library vdi3805Library,
            string originalData,
            VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion

        #region RecordTypes

        #endregion

        #region Properties

        [Browsable(false)]
		public new Ablaufdaten ParentRecord
        {
            get { return base.ParentRecord as Ablaufdaten; }
        }

		/// <summary>
		/// For code 3 only Höhe is described as meaningful, so Länge and Breite may be null in such
		/// a record. Nothing here enforces that.
		/// </summary>
		[Category("Satzdaten"), Description("1 = Einbringmaße, 2 = Aufstellmaße, 3 = Kippmaß (nur Höhe)")]
		public int? ArtDerMaße { get; set; }
		[Category("Satzdaten")]
		public double? Länge { get; set; }
		[Category("Satzdaten")]
		public double? Breite { get; set; }
		[Category("Satzdaten")]
		public double? Höhe { get; set; }
		[Category("Satzdaten")]
		public double? Masse { get; set; }
		[Category("Satzdaten")]
		public string Beschreibung { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
