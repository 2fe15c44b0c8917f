/*
 * Maps the outlet-setting records 710.31 and 710.32 and the outlet accessory record 710.33 of a
 * manifold. The two setting records share all their fields through the EinstelldatenAbgang base
 * class and differ only in the record attribute that ties each to its code, so one class serves
 * the distributor side and the other the collector side. Zubehör picks an accessory from record
 * type 900 by pipe material and size and adds a zeta value, a standard/alternative flag and a
 * rounding step, with the material code kept as raw text behind an enum wrapper.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt32.Records;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.31 Einstelldaten Abgang Verteiler
    /// Abschnitt V.5.1
    /// </summary>
    /// Gemeinsamkeiten von 710.31 und 710.32 in einer grundlegenden Klasse festhalten
    [VdiRecord(32, "710.31", "Einstelldaten Abgang Verteiler (710.31)", "710.03", false, false)]
    public class EinstelldatenAbgangVerteiler : EinstelldatenAbgang
    {
        public EinstelldatenAbgangVerteiler(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Same fields as the 710.31 class; only the record code 710.32 and its display name differ.
    /// </summary>
    [VdiRecord(32, "710.32", "Einstelldaten Abgang Sammler (710.32)", "710.03", false, false)]
    public class EinstelldatenAbgangSammler : EinstelldatenAbgang
    {
        public EinstelldatenAbgangSammler(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// 710.33 Zubehör als f(DN, Rohr usw.) für 710.31 und 710.32
    /// Abschnitt V.5.2
    /// </summary>
    [VdiRecord(32, "710.33", "Zubehör als f(DN, Rohr usw.) (710.33)", "710.03", false, false)]
    public class Zubehör : Vdi3805RecordIndexed
    {
        public Zubehör(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates the single 900 link before the base call.
        /// </summary>
        protected override void InitializeProperties()
        {
            Index900 = new RecordLink("900", this);
            base.InitializeProperties();
        }

        /// <summary>
        /// Null when the parent is not an Abgänge record.
        /// </summary>
        [Browsable(false)]
        public new Abgänge ParentRecord
        {
            get
            {
                return base.ParentRecord as Abgänge;
            }
        }

        [VdiDisplayName(3, "Kennung Rohrmaterial", false)]
        [Browsable(false)]
        public string KennungRohrmaterial { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [DisplayName("03 - KennungRohrmaterial")]
        [Description("siehe Tabelle 1")]
        public Blatt32.KennungRohrmaterial KennungRohrmaterialEnum
        {
            // Parses the hidden field-3 text on each read and throws when the text is null or
            // matches no KennungRohrmaterial member name or number.
            get { return (Blatt32.KennungRohrmaterial)Enum.Parse(typeof(Blatt32.KennungRohrmaterial), KennungRohrmaterial); }
            set { KennungRohrmaterial = ((int)value).ToString(); }
        }

        [VdiDisplayName(4, "Bezeichnung Rohrmaterial", false)]
        [Category("Satzdaten")]
        public string BezeichnungRohrmaterial { get; set; }

        [VdiDisplayName(5, "Außendurchmesser (mm)")]
        [Category("Satzdaten")]
        public double Außendurchmesser { get; set; }

        [VdiDisplayName(6, "Wanddicke (mm)")]
        [Category("Satzdaten")]
        public double Wanddicke { get; set; }

        /// <summary>
        /// Loss coefficient of the accessory, a field that 710.22 does not have.
        /// </summary>
        [VdiDisplayName(7, "Zeta-Wert")]
        [Category("Satzdaten")]
        public double ZetaWert { get; set; }

        [VdiDisplayName(8, "Index auf Satzart 900 (Zubehör)")]
        [Category("Satzdaten")]
        public RecordLink Index900 { get; private set; }

        [VdiDisplayName(9, "Kennung")]
        [Category("Satzdaten")]
        [Description("S = Standard, A = alternativ")]
        public string Kennung { get; set; }

        /// <summary>
        /// The value is only stored here; for example, 1.2 with a Rundungswert of 0.5 rounds up to
        /// 1.5.
        /// </summary>
        [VdiDisplayName(10, "Rundungswert")]
        [Category("Satzdaten")]
        [Description("immer aufrunden; Rundungswert = 0,5 → 1,0; 1,5; 2,0; 2,5; ...  Rundungwert = 10 → 10; 20; 30; ...")]
        public double Rundungswert { get; set; }
    }
}
