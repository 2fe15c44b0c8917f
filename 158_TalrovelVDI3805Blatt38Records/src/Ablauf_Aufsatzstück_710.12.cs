/*
 * Models record type 710.12, the height-adjustable top piece of a drain, as nullable properties on
 * a Vdi3805RecordIndexed subclass. Measurements are double? values in millimetres, as the third
 * VdiDisplayName argument states. Coded choices for material, shape, sealing and grate inclusion
 * are int? values whose Description lists the codes. Rectangular length and width sit beside the
 * round diameter. The Form code (1 rectangular, 2 round) tells which of them the description
 * expects to be filled.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.12", "Ablauf Aufsatzstück (710.12)", "710.01")]
    public class AblaufAufsatzstück : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The link to the Ablaufdaten record is read-only and hidden from property grids by
        /// Browsable(false).
        /// </summary>
        [Browsable(false)]
        public Ablaufdaten ParentRecord { [MethodImpl(MethodImplOptions.NoInlining)] get => default; }

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Max and Min together give the height adjustment range. For a piece adjustable from 60 to
        /// 110 mm, Min holds 60 and Max holds 110.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "max. Höhenverstellung", "mm")]
        public double? Max { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(5, "min. Höhenverstellung", "mm")]
        public double? Min { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// The material code runs from 1 to 7, where 7 is glass and 6 is composite material.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Werkstoff des Aufsatzstücke")]
        [Description("1 = nicht rostender Stahl, 2 = Gusseisen, 3 = Kunststoff, 4 = Aluminium, " +
            "5 = Mineralwerkstoff, 6= Verbundwerkstoff , 7 = Glas")]
        public int? WerkstoffDesAufsatzstücke { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Field 10 depends on this code: only a value of 2 (round) makes DurchmesserRahmen the
        /// relevant outer size.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Form")]
        [Description("1 = rechteckig, 2 = rund")]
        public int? Form { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(8, "Länge Rahmen", "mm")]
        [Description("Außenmaße")]
        public double? LängeRahmen { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(9, "Breite Rahmen", "mm")]
        [Description("Außenmaße")]
        public double? BreiteRahmen { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// The description ties this field to Form = 2. For rectangular frames, LängeRahmen and
        /// BreiteRahmen carry the outer dimensions instead.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Durchmesser Rahmen", "mm")]
        [Description("Außenmaße (bei Form = rund)")]
        public double? DurchmesserRahmen { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Code 1 means the frame has no sealing, while 2 to 4 name the flange type used for
        /// sealing.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(11, "Abdichtung Rahmen")]
        [Description("1 = ohne, 2 = Klebeflansch, 3 = Klemmflansch, 4 = Flansch mit angeflanschter Manschette")]
        public int? AbdichtungRahmen { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// This is a 0/1 integer flag, and null leaves it unspecified.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(12, "Rost im Lieferumfang enthalten")]
        [Description("0 = Nein, 1 = ja")]
        public int? RostImLieferumfangEnthalten { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

    }
}
