/*
 * Holds the dimensions of one channel or frame piece beneath an Ablaufdaten parent: its clear
 * length, whether it can be shortened, its upstand variant and whether a grate is supplied. All
 * values are plain nullable properties. The base Vdi3805RecordIndexed receives the constructor
 * arguments.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class AbmessungenRinneRahmen: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public AbmessungenRinneRahmen(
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
        /// Null when the base parent is not an Ablaufdaten, because of the as cast.
        /// </summary>
        [Browsable(false)]
		public new Ablaufdaten ParentRecord
        {
            get { return base.ParentRecord as Ablaufdaten; }
        }

		[Category("Satzdaten")]
		public string Produktbezeichnung { get; set; }
		[Category("Satzdaten"), Description("z.B. Verbindungsstück 90 Grad")]
		public string BeschreibungBauform { get; set; }
		[Category("Satzdaten")]
		public double? Max { get; set; }
		[Category("Satzdaten")]
		public double? Min { get; set; }
		[Category("Satzdaten"), Description("Lichte Länge")]
		public double? Einbaubreite { get; set; }
		/// <summary>
		/// If an empty field is held as null, then null and 0 mean opposite things here, so code
		/// reading this value must not treat a missing value as 0.
		/// </summary>
		[Category("Satzdaten"), Description("Leer: beliebig kürzbar, = 0: nicht kürzbar, > 0: minimale abtrennbare Länge")]
		public int? LängenKürzbar { get; set; }
		[Category("Satzdaten"), Description("1 = ohne Aufkantung, 2 = Aufkantung hinten, 3 = Aufkantung hinten und links, 4 = Aufkantung hinten und rechts, 5 = Aufkantung hinten, links und rechts")]
		public int? Aufkantung { get; set; }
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
