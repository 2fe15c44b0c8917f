/*
 * Holds one settings entry of an upstream component: a text label, a numeric setting, a step count
 * and the kv value at that setting. The parent is read through ParentRecord as a
 * Vorschaltkomponenten record.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt32.Enums;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Variables;
using static Talrovel.VDI3805.Records.RecordLinks.LinkMethods;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// Satzart Vorschaltkomponenten-Einstelldaten.xml  (710.21)
    /// </summary>
    [VdiRecord(32,"710.21", "Vorschaltkomponenten-Einstelldaten (710.21)", "710.02")]
    public class VorschaltkomponentenEinstelldaten : Vdi3805RecordIndexed
    {
        
        /// <summary>
        /// The cast throws InvalidCastException if the parent is another record type, and passes
        /// null through unchanged.
        /// </summary>
        [Browsable(false)]
        public Vorschaltkomponenten ParentRecord => (Vorschaltkomponenten)((IRecordIndexed)this).ParentRecordBase;
        
        /// <summary>
        /// Free text with no validation. It starts empty, not null.
        /// </summary>
        [VdiDisplayName(3, "Einstellung alphanumerisch")]
        [Description("z.B. offen, Werkseinstellung, kv max")]
        [Category("Satzdaten")]
        public string EinstellungAlphanumerisch { get; set; } = "";
        
        /// <summary>
        /// Starts at 0. Nothing ties it to the text setting above.
        /// </summary>
        [VdiDisplayName(4, "Einstellung numerisch")]
        [Category("Satzdaten")]
        public double EinstellungNumerisch { get; set; } = 0;
        
        /// <summary>
        /// > 0 (ganzzahlig), bis zum nächsten  Kurvenpunkt leer = stufenlose Einstellung 0 = letzte Einstellung
        /// </summary>
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung")]
        [Description("> 0 (ganzzahlig), bis zum nächsten  Kurvenpunkt leer = stufenlose Einstellung 0 = letzte Einstellung")]
        [Category("Satzdaten")]
        public double ZahlDerSchritteDerEinstellung { get; set; } = 0;
        
        /// <summary>
        /// Unlike the outlet settings record, ZahlDerSchritteDerEinstellung here is a double, so
        /// non-integer step counts can be stored without conversion.
        /// </summary>
        [VdiDisplayName(6, "kv-Wert bezogen auf den Einstellwert (m³/h)")]
        [Category("Satzdaten")]
        public double kvWertBezogenAufDenEinstellwert { get; set; } = 0;

    }
}
