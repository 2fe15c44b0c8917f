/*
 * Describes one accessory entry of an upstream component, keyed by pipe material and dimensions.
 * It links to a type 900 record and carries a multiplier, a fixed/optional flag and a rounding
 * step. The pipe material code is stored as a string, and KennungRohrmaterialEnum offers a typed
 * view that reads and writes that same string.
 */
using System;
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
    /// Satzart Vorschaltkomponenten-Zubehör.xml 710.22
    /// Vorschaltkomponenten-Zubehör
    /// </summary>
    [VdiRecord(32,"710.22", "Vorschaltkomponenten-Zubehör als f(DN, Rohr usw.) (710.21)", "710.02")]
    public class VorschaltkomponentenZubehör : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The empty body replaces the base step and does not call base.InitializeProperties, so no
        /// base initialization runs for this record type.
        /// </summary>
        protected override void InitializeProperties() { }
        
        /// <summary>
        /// A parent that is not a Vorschaltkomponenten throws InvalidCastException; a null parent
        /// gives null.
        /// </summary>
        [Browsable(false)]
        public Vorschaltkomponenten ParentRecord => (Vorschaltkomponenten)((IRecordIndexed)this).ParentRecordBase;
        
        /// <summary>
        /// The raw code is hidden from property grids, so users edit it only through the enum view
        /// below. For example, "2" reads as (KennungRohrmaterial)2, while "" or "x" fails
        /// int.TryParse and reads as the enum default. A parsed number such as "99" is cast even if
        /// no enum member has that value. Setting the enum writes its integer value back as a
        /// decimal string.
        /// </summary>
        [Browsable(false)]
        [VdiDisplayName(3, "Kennung Rohrmaterial")]
        public string KennungRohrmaterial { get; set; } = "";

        /// <summary>
        /// siehe Tabelle 1
        /// </summary>
        [DisplayName("03 - KennungRohrmaterial")]
        [Description("siehe Tabelle 1")]
        [Category("Satzdaten")]
        public KennungRohrmaterial KennungRohrmaterialEnum { get => int.TryParse(KennungRohrmaterial, out var kennung) ? (KennungRohrmaterial)kennung : default(KennungRohrmaterial); set => KennungRohrmaterial = ((int)value).ToString(); }
        
        /// <summary>
        /// Free text, separate from the numeric material code.
        /// </summary>
        [VdiDisplayName(4, "Bezeichnung Rohrmaterial")]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial { get; set; } = "";
        
        /// <summary>
        /// Stored in millimetres. It is not checked against Wanddicke.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Außendurchmesser (mm)")]
        public double Außendurchmesser { get; set; } = 0;

        
        /// <summary>
        /// Stored in millimetres with no range check.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Wanddicke (mm)")]
        public double Wanddicke { get; set; } = 0;

        
        /// <summary>
        /// The setter is private, and this class assigns it nowhere.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Index auf Satzart 900 (Zubehör)")]
        public RecordLink Index900 { get; private set; }

        
        /// <summary>
        /// Stored only; nothing in this class multiplies quantities with it.
        /// </summary>
        [VdiDisplayName(8, "Multiplikator je Armatur bzw. Baugruppe")]
        [Category("Satzdaten")]
        public double MultiplikatorJeArmaturBzwBaugruppe { get; set; } = 0;

        
        /// <summary>
        /// o = optional, f = fest
        /// </summary>
        [VdiDisplayName(9, "Kennung")]
        [Description("o = optional, f = fest")]
        [Category("Satzdaten")]
        public string Kennung { get; set; } = "";
        
        /// <summary>
        /// immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...
        /// </summary>
        [VdiDisplayName(10, "Rundungswert")]
        [Description("immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...")]
        [Category("Satzdaten")]
        public double Rundungswert { get; set; } = 0;
    }
}
