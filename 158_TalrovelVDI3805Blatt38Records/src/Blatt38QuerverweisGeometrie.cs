/*
 * Extends the sheet 01 geometry cross-reference for sheet 38. It adds a record link with key
 * 710.01, the same key Blatt38TgaNummer uses to find its Ablaufdaten, and types its parent as
 * Produktelementdaten.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Blatt38QuerverweisGeometrie: Blatt01.QuerverweisGeometrie
    {
#pragma warning restore 1591
        #region Constructors

        public Blatt38QuerverweisGeometrie(
            Vdi3805Library vdi3805Library,
            string originalData,
            VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The link is assigned before base.InitializeProperties runs, so whatever that call does
        /// already finds Index710_01 set.
        /// </summary>
        protected override void InitializeProperties()
        {
			Index710_01 = new RecordLink("710.01", this);
            base.InitializeProperties();
        }

        #endregion

        #region RecordTypes

        #endregion

        #region Properties

        [Browsable(false)]
		public new Produktelementdaten ParentRecord
        {
            get { return base.ParentRecord as Produktelementdaten; }
        }

		/// <summary>
		/// Only code in this class can assign the link, and InitializeProperties is where that
		/// happens.
		/// </summary>
		[Category("Satzdaten")]
		public RecordLink Index710_01 { get; private set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
