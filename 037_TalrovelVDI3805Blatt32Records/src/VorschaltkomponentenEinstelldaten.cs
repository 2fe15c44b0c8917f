/*
 * Maps record type 710.21, one presetting point of an upstream component: a text label, a numeric
 * setting, the number of steps to the next point and the kv value in m³/h at that setting.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.21 Vorschaltkomponenten-Einstelldaten
    /// Abschnitt V.4.1
    /// </summary>
    [VdiRecord(32, "710.21", "Vorschaltkomponenten-Einstelldaten (710.21)", "710.02", false, false)]
    public class VorschaltkomponentenEinstelldaten : Vdi3805RecordIndexed
    {
        public VorschaltkomponentenEinstelldaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Null when the parent is not a Vorschaltkomponenten record. This record creates no links,
        /// so it needs no InitializeProperties override.
        /// </summary>
        [Browsable(false)]
        public new Vorschaltkomponenten ParentRecord
        {
            get
            {
                return base.ParentRecord as Vorschaltkomponenten;
            }
        }

        [VdiDisplayName(3, "Einstellung alphanumerisch")]
        [Category("Satzdaten")]
        [Description("z.B. offen, Werkseinstellung, kv max")]
        public string EinstellungAlphanumerisch { get; set; }

        [VdiDisplayName(4, "Einstellung numerisch")]
        [Category("Satzdaten")]
        public double EinstellungNumerisch { get; set; }

        /// <summary>
        /// Held as a double even though the count is whole, so a step count of 5 is stored as 5.0;
        /// 0 marks the last setting.
        /// </summary>
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung")]
        [Category("Satzdaten")]
        [Description("> 0 (ganzzahlig), bis zum nächsten  Kurvenpunkt leer = stufenlose Einstellung 0 = letzte Einstellung")]
        public double ZahlDerSchritteDerEinstellung { get; set; }

        [VdiDisplayName(6, "kv-Wert bezogen auf den Einstellwert (m³/h)")]
        [Category("Satzdaten")]
        public double kvWertBezogenAufDenEinstellwert { get; set; }
    }
}
