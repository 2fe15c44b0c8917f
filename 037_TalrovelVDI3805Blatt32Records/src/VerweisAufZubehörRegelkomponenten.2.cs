using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.41 Verweis auf Zubehör Regelkomponenten
    /// </summary>
    [VdiRecord(32, "710.41", "Verweis auf Zubehör Regelkomponenten (710.41)", "710.04", false, false)]
    public class VerweisAufZubehörRegelkomponenten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// This field is never assigned in the shown code, so ParentRecord returns whatever the
        /// base class or a reflection-based loader puts here. The type is Abgänge even though the
        /// parent may also be Zugänge, because property types must match exactly.
        /// </summary>
        private Abgänge _parentRecord;

        /// <inheritdoc/>
        protected override void InitializeProperties()
        {
            // The name must match the RecordLink property below exactly, since it is passed as a
            // string. Renaming the property without renaming this silently breaks the indexed
            // link.
            AddIndexedProperty("Index900_Zubehör");
        }
        /// <summary>
        /// Gets or sets the Parent record.
        /// </summary>
        /// <remarks>
        /// Actually, the parent record should be Zugänge or Abgänge. However 
        /// as Zugänge has no .VD3 child, and the type of the properties should 
        /// match exactly, Abgänge is the only that can be used. 
        /// It is however till the driving code to make sure that the object 
        /// is not placed somewhere else, and in this case that it is not placed below
        /// Zugänge.
        /// </remarks>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public new Abgänge ParentRecord => _parentRecord ?? base.ParentRecord as Abgänge;

        #region Properties

        /// <summary>
        /// Anzahl
        /// </summary>
        [VdiDisplayName(3, "Anzahl", false)]
        [Category("Satzdaten")]
        public int Anzahl { get; set; }
        /// <summary>
        /// Field 4 links to a record of type 900. Its setter is private, so the value is created
        /// through the indexed property registered in InitializeProperties, not assigned by
        /// callers.
        /// </summary>
        [VdiDisplayName(4, "Index auf Satzart 900 (Zubehör)", false)]
        [Category("Satzdaten")]
        public RecordLink Index900_Zubehör { get; private set; }
        /// <summary>
        /// Rundungswert
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(5, "Rundungswert", false)]
        [Category("Satzdaten")]
        public double Rundungswert { get; set; }
        /// <summary>
        /// Anzahl der potentiellen Nachrüstungen 
        /// (darf keine Auswirkungen auf die Auslegung haben)
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(6, "Anzahl Erweiterungen", false)]
        [Category("Satzdaten")]
        public int AnzahlErweiterungen { get; set; }
        /// <summary>
        /// max. ein Thermostat je Erweiterung wird in die Auslegung miteinbezogen
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(7, "Anzahl der Raumthermostate pro Erweiterung", false)]
        [Category("Satzdaten")]
        public int AnzahlDerRaumthermostateProErweiterung { get; set; }
        /// <summary>
        /// AnzahlStellenantriebeProEingangRaumthermostat
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(8, "Anzahl Stellenantriebe pro Eingang/ Raumthermostat", false)]
        [Category("Satzdaten")]
        public int AnzahlStellenantriebeProEingangRaumthermostat { get; set; }
        /// <summary>
        /// 0 = Fest (Standard)
        /// 1 = Optional
        /// </summary>
        [Browsable(false)]
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(9, "Art der Erweiterung", false)]
        public int ArtDerErweiterung { get; set; }
        /// <summary>
        /// 0 = Fest (Standard)
        /// 1 = Optional
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [DisplayName(@"09 - Art der Erweiterung")]
        [Category("Satzdaten")]
        public ErweiterungsArt ArtDerErweiterungEnum { get => (ErweiterungsArt)ArtDerErweiterung; set => ArtDerErweiterung = (int)value; }
        /// <summary>
        /// Anzahl der Stellenantriebe inkl. Erweiterung
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(10, "Anzahl der Stellenantriebe inkl. Erweiterung", false)]
        [Category("Satzdaten")]
        public int AnzahlStellenantriebeInklErweiterung { get; set; }
        /// <summary>
        /// Anzahl der zusammenfassbaren Funktionsblöcke
        /// muss =1 sein
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(11, "Anzahl der zusammenfassbaren Funktionsblöcke", false)]
        [Category("Satzdaten")]
        public int AnzahlDerZusammenfassbarenFunktionsblöcke { get; set; }
        /// <summary>
        /// A nullable field, so an empty field in the data sheet can stay empty instead of becoming
        /// 0. Like the fields above, it is marked as no longer to be used.
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(12, "Optional/Fest", false)]
        [Category("Satzdaten")]
        public int? OptionalFest { get; set; }
        /// <summary>
        /// This field defaults to 0 rather than null, so a new record writes 0 unless it is set
        /// otherwise.
        /// </summary>
        [Description("(nicht mehr verwenden!)")]
        [VdiDisplayName(13, "Zubehör ist eine Erweiterung der Regelkomponente", false)]
        [Category("Satzdaten")]
        public int? ZubehörIstEineErweiterungDerRegelkomponente { get; set; } = 0;
        #endregion
    }
}
