using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.35 Querverweis Regelkomponenten, Antriebe
    /// </summary>
    [VdiRecord(32, "710.35", "Querverweis Regelkomponenten, Antriebe (710.35)", "710.03", false, false)]
    public class QuerverweisRegelkomponentenAntriebe : Vdi3805RecordIndexed
    {
        /// <summary>
        /// This record sits below an Abgänge record, which is record 710.03 in the VdiRecord
        /// attribute. The field is not assigned in this file.
        /// </summary>
        private Abgänge _parentRecord;

        /// <inheritdoc/>
        protected override void InitializeProperties()
        {
            // All three names must match the RecordLink properties below, one for each linked
            // record type (400, 450 and 900). Each one needs its own registration, or that link
            // stays unresolved.
            AddIndexedProperty("Index400_Regelkomponenten");
            // The 450 link may be empty when Zuordnung Bauteil is 1 (Verteiler), so an unset link
            // here is a valid state.
            AddIndexedProperty("Index450_Antriebe");
            AddIndexedProperty("Index900_ZubehörAntriebRegelkomponente");
        }

        /// <summary>
        /// Gets or sets the Parent record.
        /// </summary>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public new Abgänge ParentRecord => _parentRecord ?? base.ParentRecord as Abgänge;

        #region Properties

        /// <summary>
        /// Gets or sets the Zuordnung Bauteil.
        /// </summary>
        [Browsable(false)]
        [VdiDisplayName(3, "Zuordnung Bauteil", false)]
        public string ZuordnungBauteil { get; set; }

        /// <summary>
        /// Zuordnung Bauteil (1 = Verteiler / 2 = Sammler)
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"1 = Verteiler 2 = Sammler")]
        [DisplayName(@"03 - Zuordnung Bauteil")]
        public VerteilerAufbau ZuordnungBauteilEnum
        {
            get
            {
                int.TryParse(ZuordnungBauteil, out var wert);
                return (VerteilerAufbau)wert;
            }
            set => ZuordnungBauteil = ((int)value).ToString();
        }

        /// <summary>
        /// Index der Satzart 400 Regelkomponenten
        /// </summary>
        [VdiDisplayName(4, "Index der Satzart 400 Regelkomponenten", false)]
        [Category("Satzdaten")]
        [Description(@"1 bis 999")]
        public RecordLink Index400_Regelkomponenten { get; private set; }

        /// <summary>
        /// Liste aller Antriebe: leer bei Zuordnung Bauteil = 1
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"leer oder 1 bis 999")]
        [VdiDisplayName(5, "Index der Satzart 450 Antriebe", false)]
        public RecordLink Index450_Antriebe { get; private set; }
        /// <summary>
        /// Index Satz 900 Zubehör für Antrieb und Regelkomponente (1 bis 999)
        /// </summary>
        [VdiDisplayName(6, "Index auf Satzart 900 für Zubehör Antrieb, Regelkomponente", false)]
        [Category("Satzdaten")]
        public RecordLink Index900_ZubehörAntriebRegelkomponente { get; private set; }
        #endregion
    }
}
