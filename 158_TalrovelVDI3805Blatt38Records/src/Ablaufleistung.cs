/*
 * Holds a drainage-capacity value and its water-level difference, both referring to DIN EN 1253,
 * as one record beneath an Ablaufdaten parent. Construction is delegated to Vdi3805RecordIndexed.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Ablaufleistung: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public Ablaufleistung(
            Vdi3805Library vdi3805Library,
            string originalData,
            VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion

        #region RecordTypes

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the base parent, which is null when the parent is not an Ablaufdaten.
        /// </summary>
        [Browsable(false)]
		public new Ablaufdaten ParentRecord
        {
            get { return base.ParentRecord as Ablaufdaten; }
        }

		/// <summary>
		/// The two values are read as a pair, but either can be null on its own, since nothing here
		/// requires both to be set.
		/// </summary>
		[Category("Satzdaten"), Description("DIN EN 1253")]
		public double? AblaufLeistung { get; set; }
		[Category("Satzdaten"), Description("DIN EN 1253")]
		public double? Wasserspiegeldifferenz { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
