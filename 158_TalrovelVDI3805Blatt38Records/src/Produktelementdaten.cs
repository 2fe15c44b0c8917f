/*
 * Holds the product element record of sheet 38, built on the sheet 01 component record. It is the
 * typed parent of Ablaufdaten and Blatt38QuerverweisGeometrie, and the source Blatt38TgaNummer
 * searches for its Ablaufdaten. It stores the product name, electrical connection data, fire
 * resistance and load classes as nullable values, and overrides ToString so the record displays as
 * its product name.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Produktelementdaten: Blatt01.Bauteildaten
    {
#pragma warning restore 1591
        #region Constructors

        public Produktelementdaten(
            Vdi3805Library vdi3805Library,
            string originalData,
            VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion

        #region RecordTypes

        #endregion

        #region Properties

		[Category("Satzdaten")]
		public string Produktname { get; set; }
		[Category("Satzdaten"), Description("1 = A")]
		public int? Temparturklasse { get; set; }
		[Category("Satzdaten"), Description("0 = nein")]
		public int? Komplettartikel { get; set; }
		[Category("Satzdaten"), Description("0 = nein")]
		public int? PotenzialAusgleich { get; set; }
		[Category("Satzdaten"), Description("0 = nein")]
		public int? ElektrischerAnschluss { get; set; }
		/// <summary>
		/// NennBetriebsspannung, ArtDerNennBetriebsspannung, Min, Max and Nennfrequenz are
		/// independent nullable values. Nothing here requires or clears them based on
		/// ElektrischerAnschluss.
		/// </summary>
		[Category("Satzdaten"), Description("z.B. 24, 110, 230")]
		public double? NennBetriebsspannung { get; set; }
		[Category("Satzdaten"), Description("1 = Wechselspannung")]
		public int? ArtDerNennBetriebsspannung { get; set; }
		[Category("Satzdaten"), Description("untere Funktionsgrenze")]
		public double? Min { get; set; }
		[Category("Satzdaten"), Description("obere Funktionsgrenze")]
		public double? Max { get; set; }
		[Category("Satzdaten"), Description("1 = 50, 2 = 60, 3 = 50/60, sonstige")]
		public int? Nennfrequenz { get; set; }
		[Category("Satzdaten"), Description("z. B.")]
		public string SchutzartElektrisch { get; set; }
		[Category("Satzdaten"), Description("0 = nein")]
		public int? AnschlussAnGlt { get; set; }
		[Category("Satzdaten"), Description("0 = nein")]
		public int? FeuerwiderstandsklasseNachrüstbar { get; set; }
		/// <summary>
		/// Here 0 is a real code (no class), which is distinct from null for an empty field.
		/// </summary>
		[Category("Satzdaten"), Description("0 = keine Feuerwiderstandsklasse, 1 = R 30, 2 = R 60, 3 = R 90, 4 = R 120")]
		public int? Feuerwiderstandsklasse { get; set; }
		[Category("Satzdaten"), Description("1 = H 1,5, 2 = K 3, 3 = L 15, 5 = M 125, nach DIN EN 1253 - 1(Abläufe für Gebäude) bzw.DIN EN 124(Aufsätze und Abdeckungen für Verkehrsflächen). Unbesetzt, falls nicht zutreffend")]
		public int? BelastungsklasseAbläufe { get; set; }
		[Category("Satzdaten"), Description("1 = A 15, 1 = A 15, 2 = B125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900, nach DIN EN 1433. Unbesetzt, falls nicht zutreffend")]
		public int? BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        /// <summary>
        /// Returns Produktname as it stands, so a record without a product name yields null or an
        /// empty string rather than a fallback text.
        /// </summary>
        public override string ToString()
        {
            return Produktname;
        }

        #endregion
    }
}
