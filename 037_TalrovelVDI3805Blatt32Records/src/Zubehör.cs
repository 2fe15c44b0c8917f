/*
 * Describes one accessory entry of an outlet, keyed by pipe material and dimensions. It carries a
 * zeta value, a link to a type 900 record, a standard/alternative flag and a rounding step. The
 * parent is read through ParentRecord as an Abgänge record. The pipe material code is stored as a
 * string and shown through an enum view that shares that string.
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
    /// Satzart Zubehör.xml als f(DN, Rohr usw.) (710.33)
    /// </summary>
    [VdiRecord(32,"710.33", "Zubehör als f(DN, Rohr usw.) (710.33)", "710.03")]
    public class Zubehör : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The empty body does not call base.InitializeProperties, so the base step is skipped for
        /// this record type.
        /// </summary>
        protected override void InitializeProperties() { }
        
        /// <summary>
        /// A parent of another type throws InvalidCastException; a null parent gives null.
        /// </summary>
        [Browsable(false)]
        public Abgänge ParentRecord => (Abgänge)((IRecordIndexed)this).ParentRecordBase;
        
        /// <summary>
        /// The raw code is hidden from property grids and edited through KennungRohrmaterialEnum.
        /// For example, "3" reads as (KennungRohrmaterial)3 and an empty string reads as the
        /// default value. Setting the enum writes back its integer as a decimal string.
        /// </summary>
        [VdiDisplayName(3, "Kennung Rohrmaterial")]
        [Browsable(false)]
        public string KennungRohrmaterial { get; set; } = "";

        /// <summary>
        /// siehe Tabelle 1
        /// </summary>
        [DisplayName("03 - KennungRohrmaterial")]
        [Description("siehe Tabelle 1")]
        [Category("Satzdaten")]
        public KennungRohrmaterial KennungRohrmaterialEnum { get => int.TryParse(KennungRohrmaterial, out var kennung) ? (KennungRohrmaterial)kennung : default(KennungRohrmaterial); set => KennungRohrmaterial = ((int)value).ToString(); }
        
        /// <summary>
        /// Free text stored next to the material code.
        /// </summary>
        [VdiDisplayName(4, "Bezeichnung Rohrmaterial")]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial { get; set; } = "";
        
        /// <summary>
        /// Millimetres, stored as given.
        /// </summary>
        [VdiDisplayName(5, "Außendurchmesser (mm)")]
        [Category("Satzdaten")]
        public double Außendurchmesser { get; set; } = 0;
        
        /// <summary>
        /// Millimetres, stored as given.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Wanddicke (mm)")]
        public double Wanddicke { get; set; } = 0;

        
        /// <summary>
        /// Zeta value, stored with no range check.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Zeta-Wert")]
        public double ZetaWert { get; set; } = 0;

        
        /// <summary>
        /// The setter is private, and this class never assigns it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Index auf Satzart 900 (Zubehör)")]
        public RecordLink Index900 { get; private set; }
        

        
        /// <summary>
        /// S = Standard, A = alternativ
        /// </summary>
        [VdiDisplayName(9, "Kennung")]
        [Description("S = Standard, A = alternativ")]
        [Category("Satzdaten")]
        public string Kennung { get; set; } = "";
        

        /// <summary>
        /// immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Rundungswert")]
        [Description("immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...")]
        public double Rundungswert { get; set; } = 0;
    }
}
