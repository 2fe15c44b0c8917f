/*
 * Abstract record for one outlet setting: a text label, a numeric value, the step count to the
 * next curve point and the kv value in m³/h. It only passes the raw data to the indexed base
 * record and exposes these fields for a property grid.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    public abstract class EinstelldatenAbgang : Vdi3805RecordIndexed
    {
        #region Constructors

        protected EinstelldatenAbgang(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #endregion Constructors

        #region Properties

        [Browsable(false)]
        public Abgänge ParentRecord => ((Vdi3805Record)this).ParentRecord as Abgänge;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Einstellung alphanumerisch")]
        [Description("z.B. offen, Werkseinstellung, kv max")]
        public string EinstellungAlphanumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung numerisch")]
        public double EinstellungNumerisch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung")]
        [Description("bis zum nächsten Kurvenpunkt, leer = stufenlose Einstellung, 0 = letzte Einstellung")]
        public int ZahlDerSchritteDerEinstellung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "kv-Wert bezogen auf den Einstellwert (m³/h)")]
        public double kvWertBezogenAufDenEinstellwert { get; set; }

        #endregion Properties
    }
}
