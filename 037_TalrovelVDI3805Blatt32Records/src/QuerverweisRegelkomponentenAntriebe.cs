/*
 * Maps record type 710.35, which links a manifold outlet to a control component (record 400), an
 * optional actuator (record 450) and their accessories (record 900). It also records whether the
 * outlet belongs to the distributor or the collector side, through an enum over the hidden field-3
 * text.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.35 Querverweis Regelkomponenten, Antriebe
    /// Abschnitt V.5.4
    /// </summary>
    [VdiRecord(32, "710.35", "Querverweis Regelkomponenten, Antriebe (710.35)", "710.03", false, false)]
    public class QuerverweisRegelkomponentenAntriebe : Vdi3805RecordIndexed
    {
        public QuerverweisRegelkomponentenAntriebe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates all three links before the base call.
        /// </summary>
        protected override void InitializeProperties()
        {
            Index400_Regelkomponenten = new RecordLink("400", this);
            Index450_Antriebe = new RecordLink("450", this);
            Index900_ZubehörAntriebRegelkomponente = new RecordLink("900", this);
            base.InitializeProperties();
        }

        [Browsable(false)]
        public new Abgänge ParentRecord
        {
            get
            {
                return base.ParentRecord as Abgänge;
            }
        }

        [VdiDisplayName(3, "Zuordnung Bauteil", false)]
        [Browsable(false)]
        public string ZuordnungBauteil { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [DisplayName("03 - Zuordnung Bauteil")]
        [Description("1 = Verteiler 2 = Sammler")]
        public VerteilerAufbau ZuordnungBauteilEnum
        {
            // Enum.Parse also accepts numeric text such as "1". Null, or text that matches no
            // VerteilerAufbau name or number, throws.
            get { return (VerteilerAufbau)Enum.Parse(typeof(VerteilerAufbau), ZuordnungBauteil); }
            // Stores the numeric value, the 1 or 2 given in the description, rather than the
            // member name.
            set { ZuordnungBauteil = ((int)value).ToString(); }
        }

        /// <summary>
        /// Required link in the range 1 to 999, while the actuator link below may be empty.
        /// </summary>
        [VdiDisplayName(4, "Index der Satzart 400 Regelkomponenten")]
        [Category("Satzdaten")]
        [Description("1 bis 999")]
        public RecordLink Index400_Regelkomponenten { get; private set; }

        [VdiDisplayName(5, "Index der Satzart 450 Antriebe")]
        [Category("Satzdaten")]
        [Description("leer oder 1 bis 999")]
        public RecordLink Index450_Antriebe { get; private set; }

        [VdiDisplayName(6, "Index auf Satzart 900 für Zubehör Antrieb, Regelkomponente")]
        [Category("Satzdaten")]
        public RecordLink Index900_ZubehörAntriebRegelkomponente { get; private set; }
    }
}
