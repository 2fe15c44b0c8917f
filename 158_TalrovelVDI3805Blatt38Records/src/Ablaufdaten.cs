/*
 * Holds the central drain record of sheet 38. It sits beneath a Produktelementdaten parent and is
 * the parent that Ablauf, AblaufAufsatzstück, Ablaufleistung, AbmessungenRinneRahmen, Einbringmaße
 * and Rinnenrost cast to. Blatt38TgaNummer also resolves an Ablaufdaten by index under the record
 * key 710.01. The class adds only storage: a type code, nominal size and pressure as text,
 * installation dimensions and yes/no flags.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Ablaufdaten: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public Ablaufdaten(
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
        /// The as cast gives null when the base parent is absent or of another type.
        /// </summary>
        [Browsable(false)]
		public new Produktelementdaten ParentRecord
        {
            get { return base.ParentRecord as Produktelementdaten; }
        }

		[Category("Satzdaten")]
		public string Produktbezeichnung { get; set; }
		[Category("Satzdaten"), Description("1 = Bodenablauf, 2 = Dachablauf, 3 = Wandablauf, 4 = Attikaablauf, 5 = Notablauf, 6 = Sanitärobjektablauf, 7 = Kastenrinne, 8 = Bodenwanne, 9 = Schlitzrinne, 10 = Industrierinne, 11 = Sonstige")]
		public int? Typ { get; set; }
		[Category("Satzdaten"), Description("'DN' bzw. 'NPS'")]
		public string Nennweitensystem { get; set; }
		[Category("Satzdaten"), Description("z. B. '70'")]
		public string Nennmaß { get; set; }
		[Category("Satzdaten"), Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN. Unbesetzt, falls nicht zutreffend")]
		public string Nenndrucksystem { get; set; }
		/// <summary>
		/// Kept as a string, so a value such as '0,5' keeps its comma decimal. Parsing it as a
		/// number needs a culture that uses the comma as the decimal separator.
		/// </summary>
		[Category("Satzdaten"), Description("'0' bis '160', z. B. '0,5' Unbesetzt, falls nicht zutreffend")]
		public string Nenndruck { get; set; }
		/// <summary>
		/// The setter accepts any value, and the '&gt; 0' rule in the description is not checked in
		/// this class. Null marks an empty field.
		/// </summary>
		[Category("Satzdaten"), Description("> 0")]
		public double? Einbaubreite { get; set; }
		[Category("Satzdaten"), Description("> 0")]
		public double? Einbautiefe { get; set; }
		[Category("Satzdaten"), Description("> 0")]
		public double? Einbauhöhe { get; set; }
		[Category("Satzdaten"), Description("> 0,00")]
		public double? Sperrwasserhöhe { get; set; }
		[Category("Satzdaten"), Description("z.B. seitlich, mittig, Wand. Unbesetzt, falls nicht zutreffend")]
		public string Ablaufanschluss { get; set; }
		[Category("Satzdaten"), Description("0 = nein, 1 = ja")]
		public int? MitSchallentkopplung { get; set; }
		[Category("Satzdaten"), Description("0 = nein, 1 = ja")]
		public int? Blätter { get; set; }
		[Category("Satzdaten"), Description("nach DIN EN 1253. Unbesetzt, falls nicht zutreffend")]
		public double? Zeta { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
