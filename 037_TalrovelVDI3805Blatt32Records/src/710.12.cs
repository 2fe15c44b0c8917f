/*
 * Maps record type 710.12, which ties a length record (Längen) to the length-dependent fitted
 * components of record type 710.03 and gives the number of inlets and outlets.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.12 Verweis auf längenabhängige Einbaukomponenten
    /// Abschnitt V.3.3
    /// </summary>
    [VdiRecord(32, "710.12", "Verweis auf längenabhängige Einbaukomponenten (710.12)", "710.01", false, false)]
    public class VerweisAufLängenabhängigeEinbaukomponenten : Vdi3805RecordIndexed
    {
        public VerweisAufLängenabhängigeEinbaukomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        protected override void InitializeProperties()
        {
            // The only link of this record targets record type 710.03 and is created before the
            // base call runs.
            Index710_03 = new RecordLink("710.03", this);
            base.InitializeProperties();
        }

        /// <summary>
        /// Typed parent; null when the parent is not a Längen record.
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
        public RecordLink Index710_03 { get; private set; }

        /// <summary>
        /// Meant to be above zero, but no check is made here.
        /// </summary>
        [VdiDisplayName(4, "Anzahl der Zu-/Abgänge")]
        [Category("Satzdaten")]
        [Description("> 0")]
        public int AnzahlDerZuAbgänge { get; set; }
    }
}
