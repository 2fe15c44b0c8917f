/*
 * Describes record type 710.13 of VDI 3805 sheet 38, a point drain or linear channel, as annotated
 * properties on a Vdi3805RecordIndexed subclass. The VdiRecord attribute carries the sheet number,
 * the record key, a display title and the key 710.01, which all five record classes here share.
 * Each data property carries a VdiDisplayName whose number starts at 3 and rises in declaration
 * order, and coded fields add a Description that lists the allowed integers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.13", "Ablauf (Punktablauf), Rinne (Linienablauf) (710.13)", "710.01")]
    public class Ablauf : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) hides the Ablaufdaten link from property grids, and with no setter it
        /// cannot be edited next to the Satzdaten fields.
        /// </summary>
        [Browsable(false)]
        public Ablaufdaten ParentRecord { [MethodImpl(MethodImplOptions.NoInlining)] get => default; }

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// The type is nullable so an empty field differs from a code. Per the description, 1
        /// selects a linear drain and 2 a point drain.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Variante der Entwässerung Ablauf")]
        [Description("1 = Linienablauf, 2 = Punktablauf")]
        public int? VarianteDerEntwässerungAblauf { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(5, "Bauform Rinne")]
        [Description("z.B. rechteckig, rund, eck")]
        public string BauformRinne { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(6, "Ablaufanschluss")]
        [Description("z.B. seitlich, mittig, Wand")]
        public string Ablaufanschluss { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// A 0/1 flag is kept as an integer rather than bool to match the coded field, and null
        /// leaves it unset.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(7, "Blätter-/Kiefang")]
        [Description("0 = nein, 1 = ja")]
        public int? Blätter { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Null is the documented value when the rating does not apply. Otherwise 1 to 3 map to
        /// groups A to C, so 2 means group B under DIN 51097.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Bewertungsgruppe für nassbelastete Barfußbereiche")]
        [Description("1 = A, 2 = B, 3 = C nach DIN 51097. Unbesetzt, falls nicht zutreffend")]
        public int? BewertungsgruppeFürNassbelasteteBarfußbereiche { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// This follows the same convention as field 8. The integer picks an R class, so 3 stands
        /// for R11, and null marks the class as not applicable.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Rutschsicherheitswerte für Arbeitsbereiche allgemein")]
        [Description("1 = R9, 2 = R10, 3 = R11, 4 = R12, 5 = R13 nach DIN 51130. Unbesetzt, falls nicht zutreffend")]
        public int? RutschsicherheitswerteFürArbeitsbereicheAllgemein { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

    }
}
