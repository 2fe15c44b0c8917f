/*
 * Models record type 710.07, a cross-reference entry whose parent is declared as record type 700.
 * It names a component and a guideline number, and carries the manufacturer name and revision date
 * taken from record type 010. It then holds index fields for the two product main groups and for
 * record types 160 through 760. Fields 9 to 23 are RecordLink objects with private setters, so
 * only code inside the class can assign them. The descriptive fields and the two product group
 * indexes are plain strings that callers set directly. ParentRecord presents the base parent cast
 * to VerteilerGrunddaten.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.07",
        DisplayName = "Querverweise (710.07)",
        ParentRecord = Satzart.Grunddaten700)]
    public class Querverweise : Vdi3805RecordIndexed
    {
        #region Initialization

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
            
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public VerteilerGrunddaten ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast throws InvalidCastException when the base parent is not a
                // VerteilerGrunddaten; a null parent passes through as null.
                return (VerteilerGrunddaten)base.ParentRecord;
            }
        }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(3, "Bezeichnung der Komponente")]
        public string BezeichnungDerKomponente { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(4, "Nummer der Richtlinie")]
        [Description("z. B. 2 oder 17")]
        public int NummerDerRichtlinie { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(5, "Herstellername Satzart 010")]
        public string HerstellernameSatzart010 { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(6, "Revisionsdatum der Datei aus Satzart 010")]
        [Description("JJJJMMTT")]
        public string RevisionsdatumSatzart010 { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(7, "Index Satzart 100 Produkthauptgruppe I")]
        [Description("1 bis 999")]
        public string Index100ProdukthauptgruppeI { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(8, "Index Satzart 110 Produkthauptgruppe II")]
        [Description("1 bis 999")]
        public string Index110ProdukthauptgruppeII { get; set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(9, "Index auf Satzart 160")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index160 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(10, "Index auf Satzart 200")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index200 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(11, "Index auf Satzart 250")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index250 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(12, "Index auf Satzart 260")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index260 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(13, "Index auf Satzart 300")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index300 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(14, "Index auf Satzart 350")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index350 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(15, "Index auf Satzart 360")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index360 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(16, "Index auf Satzart 400")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index400 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(17, "Index auf Satzart 450")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index450 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(18, "Index auf Satzart 460")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index460 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(19, "Index auf Satzart 500")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index500 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(20, "Index auf Satzart 550")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index550 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(21, "Index auf Satzart 560")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index560 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(22, "Index auf Satzart 700")]
        [Description("1 bis 99999")]
        public RecordLink Index700 { get; private set; }

        [Category(CategorySatzdaten)]
        [VdiDisplayName(23, "Index auf Satzart 760")]
        [Description("1 bis 99999")]
        public RecordLink Index760 { get; private set; }
        #endregion
    }
}
