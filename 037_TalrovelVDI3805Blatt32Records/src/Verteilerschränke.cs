/*
 * Models record type 710.05, a distributor cabinet under record type 700, with outer dimensions,
 * usable inner dimensions, links to records of types 500 and 900, and a flag for assignment
 * through record type 710.52. The constructor passes the library, raw data and record information
 * to the base. InitializeProperties creates the two links and then runs the base initialization.
 * Component records of type 710.51 (VerteilerschrankKomponenten) name this class as their parent.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrovel.VDI3805.Blatt32.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.05", "Verteilerschränke (710.05)", "700")]
    public class Verteilerschränke : Vdi3805RecordIndexed
    {
        #region Initialization

        /// <summary>
        /// Used by every Category attribute below, so all fields appear in one group.
        /// </summary>
        private const string CategorySatzdaten = "Satzdaten";

        public Verteilerschränke(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            // Both links are created before base.InitializeProperties runs, and each is bound to
            // this record as its owner.
            Index500_Verteiler = new RecordLink("500", this);
            IndexSatzart900Verteilerschrank = new RecordLink("900", this);
            base.InitializeProperties();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public VerteilerGrunddaten ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Throws InvalidCastException if the base parent is another record type; a null
                // parent stays null.
                return (VerteilerGrunddaten)base.ParentRecord;
            }
        }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(3, "Bezeichnung")]
        public string Bezeichnung { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(4, "Breite")]
        public double Breite { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(5, "Höhe")]
        public double Höhe { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(6, "Tiefe")]
        public double Tiefe { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(7, "Nutzbare Breite")]
        [Description("ohne Montagespielraum")]
        public double NutzbareBreite { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(8, "Nutzbare Höhe")]
        [Description("ohne Montagespielraum")]
        public double NutzbareHöhe { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(9, "Nutzbare Tiefe")]
        [Description("ohne Montagespielraum")]
        public double NutzbareTiefe { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(10, "Index Satzart 500 Verteiler")]
        public RecordLink Index500_Verteiler { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(11, "Index Satzart 900 Verteilerschrank")]
        [Description("Anmerkung: Der Verteilerschrank ist keine Komponente von sich selbst und darf nicht aus der Satzart 710.51 verwiesen werden.")]
        public RecordLink IndexSatzart900Verteilerschrank { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(12, "Verteilerschrankzuweisung über Satzart 710.52")]
        [Description("0 = Nein 1 = Ja")]
        public int? VerteilerschrankzuweisungÜberSatzart710 { get; set; }

        #endregion
    }
}
