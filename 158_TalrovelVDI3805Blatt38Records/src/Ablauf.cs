/*
 * Holds one drain record of VDI 3805 sheet 38 that sits beneath an Ablaufdaten parent. The
 * constructor only hands the library, the raw record text and its record information on to
 * Vdi3805RecordIndexed. The typed ParentRecord view and the category-tagged properties below are
 * what a property grid shows.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Ablauf: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public Ablauf(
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
        /// Hides the base ParentRecord with a typed view. The as cast yields null when the base
        /// parent is missing or is not an Ablaufdaten, so callers must check for null.
        /// </summary>
        [Browsable(false)]
		public new Ablaufdaten ParentRecord
        {
            get { return base.ParentRecord as Ablaufdaten; }
        }

		[Category("Satzdaten")]
		public string Produktbezeichnung { get; set; }
		/// <summary>
		/// Stored as int? so that an empty field stays null instead of reading as one of the listed
		/// codes.
		/// </summary>
		[Category("Satzdaten"), Description("1 = Linienablauf, 2 = Punktablauf")]
		public int? VarianteDerEntwässerungAblauf { get; set; }
		[Category("Satzdaten"), Description("z.B. rechteckig, rund, eck")]
		public string BauformRinne { get; set; }
		[Category("Satzdaten"), Description("z.B. seitlich, mittig, Wand")]
		public string Ablaufanschluss { get; set; }
		[Category("Satzdaten"), Description("0 = nein, 1 = ja")]
		public int? Blätter { get; set; }
		[Category("Satzdaten"), Description("1 = A, 2 = B, 3 = C nach DIN 51097. Unbesetzt, falls nicht zutreffend")]
		public int? BewertungsgruppeFürNassbelasteteBarfußbereiche { get; set; }
		[Category("Satzdaten"), Description("1 = R9, 2 = R10, 3 = R11, 4 = R12, 5 = R13 nach DIN 51130. Unbesetzt, falls nicht zutreffend")]
		public int? RutschsicherheitswerteFürArbeitsbereicheAllgemein { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
