using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.04 Regelkomponenten
    /// </summary>
    [VdiRecord(32, "710.04", "Regelkomponenten (710.04)", "700", false, false)]
    public class Regelkomponenten : Vdi3805RecordIndexed
    {
        public Regelkomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <inheritdoc/>
        protected override void InitializeProperties()
        {
            Index400_Regelkomponenten = new RecordLink("400", this);
            base.InitializeProperties();
        }

        /// <summary>
        /// Gets or sets the Grunddaten record type the currently selected record belongs to.
        /// </summary>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public new VerteilerGrunddaten ParentRecord => base.ParentRecord as VerteilerGrunddaten;

        #region Properties
        /// <summary>
        /// Kennung Regelkomponenten
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"1 bis 999")]
        [VdiDisplayName(3, "Index Satzart 400 Regelkomponenten", false)]
        public RecordLink Index400_Regelkomponenten { get; private set; }
        /// <summary>
        /// Anzahl Raumthermostate
        /// Maximale Anzahl: 100 (Propeller-Software)
        /// </summary>
        [Description(@"0 bis 100")]
        [VdiDisplayName(4, "Anzahl Raumthermostate", false)]
        [Category("Satzdaten")]
        public int AnzahlRaumthermostate { get; set; }
        /// <summary>
        /// Anzahl Stellantriebe
        /// Maximale Anzahl: 100 (Propeller-Software)
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"0 bis 100")]
        [VdiDisplayName(5, "Anzahl Stellantriebe", false)]
        public int AnzahlStellantriebe { get; set; }
        /// <summary>
        /// AnzahlStellantriebeProRaumthermostat
        /// </summary>
        [Category("Satzdaten")]
        [Description(@"1-100, 0 = Definition von Zonen in Satzart 710.42")]
        [VdiDisplayName(6, "Anzahl Stellantriebe pro Raumthermostat", false)]
        public int AnzahlStellantriebeProRaumthermostat { get; set; }
        #endregion
    }
}
