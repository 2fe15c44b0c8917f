/*
 * Represents an upstream component record whose parent is a VerteilerGrunddaten. It holds the
 * component kind, its name, its kvs value, its flow limits, its maximum pressure difference and
 * the unit of its setting. It also holds five RecordLink fields to other record types. The
 * constructor passes the library, the raw data and the record information on to the base class.
 * InitializeProperties creates the links, each owned by this record. KomponentenArt and
 * KomponentenArtEnum share one integer, so editing either changes both.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// Satzart Vorschaltkomponenten.xml 710.02
    /// </summary>
    [VdiRecord(32,"710.02", "Vorschaltkomponenten (710.02)", "700")]
    public class Vorschaltkomponenten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// No work of its own; all setup comes from the base constructor and the
        /// InitializeProperties override.
        /// </summary>
        public Vorschaltkomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates the five links before the base call; every other property is set by its own
        /// initializer.
        /// </summary>
        protected override void InitializeProperties()
        {
            // Each link's type string matches the record type in its property's display name, for
            // example "300" here.
            Index300 = new RecordLink("300", this);
            // "300.01" matches the display name of Index300_01.
            Index300_01 = new RecordLink("300.01", this);
            // "350" matches the display name of Index350.
            Index350 = new RecordLink("350", this);
            // "350.01" matches the display name of Index350_01.
            Index350_01 = new RecordLink("350.01", this);
            // "710.07" matches the display name of Index710_07. Unlike the other four links, its
            // description allows indexes up to 99999.
            Index710_07 = new RecordLink("710.07", this);
            // The base step runs last, after all five links exist.
            base.InitializeProperties();
        }

        
        /// <summary>
        /// Because of "new", this typed view is reached only through a Vorschaltkomponenten
        /// reference; a base-typed reference still gets base.ParentRecord. The cast throws if the
        /// parent is not a VerteilerGrunddaten.
        /// </summary>
        [Browsable(false)]
        public new VerteilerGrunddaten ParentRecord => (VerteilerGrunddaten)base.ParentRecord;
        
        /// <summary>
        /// Raw integer storage that KomponentenArtEnum reads and writes.
        /// </summary>
        [VdiDisplayName(3, "Art der Komponente")]
        [Category("Satzdaten")]
        public int KomponentenArt { get; set; } = 0;

        /// <summary>
        /// A direct cast with no check, so a stored value with no VerteilerKomponente member still
        /// shows up as that number cast to the enum.
        /// </summary>
        [DisplayName("03 - Art der Komponente")]
        [Category("Satzdaten")]
        public VerteilerKomponente KomponentenArtEnum { get => (VerteilerKomponente)KomponentenArt; set => KomponentenArt = (int)value; }
        
        /// <summary>
        /// Free text, initialised to empty so it is never null after construction.
        /// </summary>
        [VdiDisplayName(4, "Bezeichnung der Komponente")]
        [Category("Satzdaten")]
        public string BezeichnungDerKomponente { get; set; } = "";
        
        /// <summary>
        /// The kvs value in m³/h. No range check.
        /// </summary>
        [VdiDisplayName(5, "kvs-Wert der Komponente (m³/h)")]
        [Category("Satzdaten")]
        public double KvsWertDerKomponente { get; set; } = 0;
        
        /// <summary>
        /// Flow values are in l/min, and nothing here checks that the minimum is at most the
        /// maximum.
        /// </summary>
        [VdiDisplayName(6, "Minimaler Durchfluss (l/min)")]
        [Description("bei Wasser 20 °C")]
        [Category("Satzdaten")]
        public double MinimalerDurchfluss { get; set; } = 0;
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        [VdiDisplayName(7, "Maximaler Durchfluss (l/min)")]
        [Description("bei Wasser 20 °C")]
        [Category("Satzdaten")]
        public double MaximalerDurchfluss { get; set; } = 0;
        
        /// <summary>
        /// In mbar, stored as given.
        /// </summary>
        [VdiDisplayName(8, "∆pmax (mbar)")]
        [Description("max. Druckdifferenz der Armatur unabhängig vom Einstellwert")]
        [Category("Satzdaten")]
        public double DeltaPMax { get; set; } = 0;
        
        /// <summary>
        /// Free text that names the unit of the settings values in the child settings records.
        /// </summary>
        [VdiDisplayName(9, "Einheit der Einstellung")]
        [Description("z.B. Umdrehungen, l/min")]
        [Category("Satzdaten")]
        public string EinheitDerEinstellung { get; set; } = "";
        
        /// <summary>
        /// leer oder 1 bis 999
        /// </summary>
        [VdiDisplayName(10, "Index Satzart 300")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index300 { get; private set; }
        
        /// <summary>
        /// leer oder 1 bis 999
        /// </summary>
        [VdiDisplayName(11, "Index Satzart 300.01")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index300_01 { get; private set; }
        
        /// <summary>
        /// leer oder 1 bis 999
        /// </summary>
        [VdiDisplayName(12, "Index Satzart 350")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index350 { get; private set; }
        
        /// <summary>
        /// leer oder 1 bis 999
        /// </summary>
        [VdiDisplayName(13, "Index Satzart 350.01")]
        [Description("leer oder 1 bis 999")]
        [Category("Satzdaten")]
        public RecordLink Index350_01 { get; private set; }
        
        /// <summary>
        /// 0 = nein, 1 = ja
        /// </summary>
        [VdiDisplayName(14, "Bestellnummer(n) des Querverweises relevant")]
        [Description("0 = nein, 1 = ja")]
        [Category("Satzdaten")]
        public int BestellnummernDesQuerverweisesRelevant { get; set; } = 0;
        
        /// <summary>
        /// leer oder 1 bis 99999
        /// </summary>
        [VdiDisplayName(15, "Index Satzart 710.07")]
        [Description("leer oder 1 bis 99999")]
        [Category("Satzdaten")]
        public RecordLink Index710_07 { get; private set; }
    }
}
