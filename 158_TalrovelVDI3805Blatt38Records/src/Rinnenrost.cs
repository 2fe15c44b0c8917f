/*
 * Holds one grate record beneath an Ablaufdaten parent: design, material, fastening, surface, slip
 * resistance, load classes and the clear-length range. The two load class codes follow different
 * standards, DIN EN 1253-1 or DIN EN 124 for drains and DIN EN 1433 for channels, and are held in
 * separate properties. Construction is delegated to Vdi3805RecordIndexed.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt38.Records
{
#pragma warning disable 1591
    public class Rinnenrost: Vdi3805RecordIndexed
    {
#pragma warning restore 1591
        #region Constructors

        public Rinnenrost(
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
        /// The as cast yields null when the parent is not an Ablaufdaten.
        /// </summary>
        [Browsable(false)]
		public new Ablaufdaten ParentRecord
        {
            get { return base.ParentRecord as Ablaufdaten; }
        }

		[Category("Satzdaten")]
		public string Produktbezeichnung { get; set; }
		[Category("Satzdaten"), Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
		public string AusführungAblaufrost { get; set; }
		/// <summary>
		/// Unlike the material code in AblaufAufsatzstück, this is a string. A code such as '3' is
		/// stored as text, and comparing it with an int needs a parse first.
		/// </summary>
		[Category("Satzdaten"), Description("1 = nicht rostender Stahl, 2 = Gusseisen, 3 = Kunststoff, 4 = Aluminium, 5 = Mineralwerkstoff, 6 = Glas")]
		public string WerkstoffDesAblaufrost { get; set; }
		[Category("Satzdaten"), Description("1 = lose eingelegt, 2 = verschraubt, 3 = verriegelbar, 4 = geklemmt,")]
		public int? BefestigungDesRostes { get; set; }
		[Category("Satzdaten"), Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
		public string AusführungDesAblaufrost { get; set; }
		[Category("Satzdaten"), Description("z.B. epoxiert, grundiert,  lackiert, pulverbeschichtet, emailliert, geschliffen, gebürstet, poliert")]
		public string OberflächenAblaufrost { get; set; }
		[Category("Satzdaten"), Description("0 = nein, 1 = ja")]
		public int? RutschhemmungDesAblaufrost { get; set; }
		[Category("Satzdaten"), Description("1 = H 1,5, 2 = K 3, 3 = L 15, 5 = M 125 nach DIN EN 1253-1 (Abläufe für Gebäude) bzw. DIN EN 124 (Aufsätze und Abdeckungen für Verkehrsflächen)")]
		public int? BelastungsklasseAbläufeAbdeckungenUndAufsätze { get; set; }
		[Category("Satzdaten"), Description("1 = A 15, 2 = B125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900 nach DIN EN 1433")]
		public int? BelastungsklasseentwässerungsrinnenFürVerkehrsflächen { get; set; }
		/// <summary>
		/// Max and Min form the clear-length range, and the setters do not check that Min is at
		/// most Max.
		/// </summary>
		[Category("Satzdaten"), Description("Lichte Länge")]
		public double? Max { get; set; }
		[Category("Satzdaten"), Description("Lichte Länge")]
		public double? Min { get; set; }
        #endregion

        #region Links

        #endregion
        #region Indices

        #endregion
        #region Overridden methods

        #endregion
    }
}
