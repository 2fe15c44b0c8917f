/*
 * Defines the shared field layout of the settings record for an outlet, plus the collector
 * variant. EinstelldatenAbgang is abstract and holds the four data fields. The collector variant
 * here and the distributor variant in EinstelldatenAbgangVerteiler.cs add no members and differ
 * only in their VdiRecord attribute. Both name "710.03" as the related record type.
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
    /// Satzart EinstelldatenAbgang.xml (710.31, 710.32)
    /// </summary>
    public abstract class EinstelldatenAbgang : Vdi3805RecordIndexed
    {
        
        /// <summary>
        /// Hidden from property grids. It casts the parent held by the base class to Abgänge: a
        /// parent of another type throws InvalidCastException, and a null parent gives null.
        /// </summary>
        [Browsable(false)]
        public Abgänge ParentRecord => (Abgänge)((IRecordIndexed)this).ParentRecordBase;
        

        /// <summary>
        /// z.B. offen, Werkseinstellung, kv max
        /// </summary>
        [VdiDisplayName(3, "Einstellung alphanumerisch")]
        [Description("z.B. offen, Werkseinstellung, kv max")]
        [Category("Satzdaten")]
        public string EinstellungAlphanumerisch { get; set; } = "";
        
        /// <summary>
        /// The number in VdiDisplayName rises by one per data property, from 3 to 6, in declaration
        /// order.
        /// </summary>
        [VdiDisplayName(4, "Einstellung numerisch")]
        [Category("Satzdaten")]
        public double EinstellungNumerisch { get; set; } = 0;
        
        /// <summary>
        /// bis zum nächsten Kurvenpunkt, leer = stufenlose Einstellung, 0 = letzte Einstellung
        /// </summary>
        [VdiDisplayName(5, "Zahl der Schritte der Einstellung")]
        [Description("bis zum nächsten Kurvenpunkt, leer = stufenlose Einstellung, 0 = letzte Einstellung")]
        [Category("Satzdaten")]
        public int ZahlDerSchritteDerEinstellung { get; set; } = 0;
        
        /// <summary>
        /// Plain stored value with no range check; a kv value in m³/h, as its display name says.
        /// </summary>
        [VdiDisplayName(6, "kv-Wert bezogen auf den Einstellwert (m³/h)")]
        [Category("Satzdaten")]
        public double kvWertBezogenAufDenEinstellwert { get; set; } = 0;

    }

    /// <summary>
    /// Satzart EinstelldatenAbgang.xml (710.32)
    /// </summary>
    [VdiRecord(32,"710.32", "Einstelldaten Abgang Sammler (710.32)", "710.03")]
    public class EinstelldatenAbgangSammler : EinstelldatenAbgang
    {}
}
