/*
 * Holds a top-piece record beneath an Ablaufdaten parent, with frame material, shape, dimensions
 * and sealing stored as nullable numbers and codes. Construction passes everything to
 * Vdi3805RecordIndexed. A property grid reads the typed ParentRecord and the properties through
 * their ComponentModel attributes.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class AblaufAufsatzstück: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public AblaufAufsatzstück(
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
        /// Typed cast of the base parent. It returns null rather than throwing when the parent is
        /// not an Ablaufdaten.
        /// </summary>
        [Browsable(false)]
		public new Ablaufdaten ParentRecord
        {
            get { return base.ParentRecord as Ablaufdaten; }
        }

		[Category("Satzdaten")]
		public string Produktbezeichnung { get; set; }
		[Category("Satzdaten")]
		public double? Max { get; set; }
		[Category("Satzdaten")]
		public double? Min { get; set; }
		[Category("Satzdaten"), Description("1 = nicht rostender Stahl, 2 = Gusseisen, 3 = Kunststoff, 4 = Aluminium, 5 = Mineralwerkstoff, 6= Verbundwerkstoff , 7 = Glas")]
		public int? WerkstoffDesAufsatzstücke { get; set; }
		/// <summary>
		/// DurchmesserRahmen is described for Form = 2 (round), but nothing here ties the frame
		/// measures to Form, so length, width and diameter can all be set at once.
		/// </summary>
		[Category("Satzdaten"), Description("1 = rechteckig, 2 = rund")]
		public int? Form { get; set; }
		[Category("Satzdaten"), Description("Außenmaße")]
		public double? LängeRahmen { get; set; }
		[Category("Satzdaten"), Description("Außenmaße")]
		public double? BreiteRahmen { get; set; }
		[Category("Satzdaten"), Description("Außenmaße (bei Form = rund)")]
		public double? DurchmesserRahmen { get; set; }
		[Category("Satzdaten"), Description("1 = ohne, 2 = Klebeflansch, 3 = Klemmflansch, 4 = Flansch mit angeflanschter Manschette")]
		public int? AbdichtungRahmen { get; set; }
		[Category("Satzdaten"), Description("0 = Nein, 1 = ja")]
		public int? RostImLieferumfangEnthalten { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
