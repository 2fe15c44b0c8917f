/*
 * Maps record type 710.11, which ties a length record (Längen) to the length-dependent upstream
 * components of record type 710.02 and states how many of them there are.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.11 Verweis auf längenabhängige Vorschaltkomponenten
    /// Abschnitt V.3.2
    /// </summary>
    [VdiRecord(32, "710.11", "Verweis auf längenabhängige Vorschaltkomponenten (710.11)", "710.01", false, false)]
    public class VerweisAufLängenabhängigeVorschaltkomponenten : Vdi3805RecordIndexed
    {
        public VerweisAufLängenabhängigeVorschaltkomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The 710.02 link, the only link this record carries, is created before the base call.
        /// </summary>
        protected override void InitializeProperties()
        {
            Index710_02 = new RecordLink("710.02", this);
            base.InitializeProperties();
        }

        /// <summary>
        /// Yields null when the parent is not a Längen record.
        /// </summary>
        [Browsable(false)]
        public new Längen ParentRecord
        {
            get
            {
                return base.ParentRecord as Längen;
            }
        }

        [VdiDisplayName(3, "Index Satzart 710.02")]
        [Category("Satzdaten")]
        public RecordLink Index710_02 { get; private set; }

        /// <summary>
        /// Declared to be greater than zero, but the int setter itself accepts any value.
        /// </summary>
        [VdiDisplayName(4, "Anzahl der Komponenten")]
        [Category("Satzdaten")]
        [Description("> 0")]
        public int AnzahlDerKomponenten { get; set; }
    }
}
