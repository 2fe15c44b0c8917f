/*
 * Record 710.41 links an outlet group to an accessory control component. It holds a count and a
 * link to a 900 record, followed by fields 5 to 13, whose descriptions all say they are no longer
 * to be used. The link object is built in InitializeProperties before the base initialisation
 * runs. Its private setter leaves that override as the only place it is assigned. The parent is
 * exposed typed as Abgänge.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32, "710.41", "Verweis auf Zubehör Regelkomponenten (710.41)", "710.04")]
    public class VerweisAufZubehörRegelkomponenten : Vdi3805RecordIndexed
    {
        #region Constructors

        public VerweisAufZubehörRegelkomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void InitializeProperties()
        {
            // Creating the link first means it already exists when base.InitializeProperties runs.
            Index900_Zubehör = new RecordLink("900", this);
            base.InitializeProperties();
        }

        #endregion Methods

        #region Properties

        [Browsable(false)]
        public Abgänge ParentRecord => ((Vdi3805Record)this).ParentRecord as Abgänge;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Anzahl")]
        public int Anzahl { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Index auf Satzart 900 (Zubehör)")]
        public RecordLink Index900_Zubehör { get; private set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Rundungswert")]
        [Description("(nicht mehr verwenden!)")]
        public double Rundungswert { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Anzahl Erweiterungen")]
        [Description("(nicht mehr verwenden!)")]
        public int AnzahlErweiterungen { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Anzahl der Raumthermostate pro Erweiterung")]
        [Description("(nicht mehr verwenden!)")]
        public int AnzahlDerRaumthermostateProErweiterung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Anzahl Stellenantriebe pro Eingang/ Raumthermostat")]
        [Description("(nicht mehr verwenden!)")]
        public int AnzahlStellenantriebeProEingangRaumthermostat { get; set; }

        /// <summary>
        /// Field 9 is held twice. This raw int is hidden from the grid, while ArtDerErweiterungEnum
        /// shows the same field as an ErweiterungsArt value under a hand-written 09 label.
        /// </summary>
        [Browsable(false)]
        [VdiDisplayName(9, "Art der Erweiterung")]
        [Description("(nicht mehr verwenden!)")]
        public int ArtDerErweiterung { get; set; }

        [Category("Satzdaten")]
        [DisplayName("09 - Art der Erweiterung")]
        [Description("(nicht mehr verwenden!)")]
        public ErweiterungsArt ArtDerErweiterungEnum { get => (ErweiterungsArt)ArtDerErweiterung; set => ArtDerErweiterung = (int)value; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Anzahl der Stellenantriebe inkl. Erweiterung")]
        [Description("(nicht mehr verwenden!)")]
        public int AnzahlStellenantriebeInklErweiterung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Anzahl der zusammenfassbaren Funktionsblöcke")]
        [Description("(nicht mehr verwenden!)")]
        public int AnzahlDerZusammenfassbarenFunktionsblöcke { get; set; }

        /// <summary>
        /// Fields 12 and 13 are nullable, unlike the other counts, so they can be left without a
        /// value.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Optional/Fest")]
        [Description("(nicht mehr verwenden!)")]
        public int? OptionalFest { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Zubehör ist eine Erweiterung der Regelkomponente")]
        [Description("(nicht mehr verwenden!)")]
        public int? ZubehörIstEineErweiterungDerRegelkomponente { get; set; }

        #endregion Properties
    }
}
