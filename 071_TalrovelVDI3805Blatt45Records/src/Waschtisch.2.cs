/*
 * Describes record type 710.01 on sheet 45, a washbasin record derived from Vdi3805RecordIndexed
 * that passes "700" as its fourth VdiRecord argument, like the other 710.xx records.
 * Blatt45TgaNummer exposes a property of this type. The five properties are coded integers at
 * field positions 3 to 7: basin type, build variant and three 0/1 flags. As shown, each getter
 * returns null and each setter stores nothing.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Waschtisch (710.01)
    /// </summary>
    [VdiRecord(45, "710.01", "Waschtisch (710.01)", "700", false, false)]
    public class Waschtisch : Vdi3805RecordIndexed
    {
        /// <summary>
        /// 1= Waschtisch; 2= Möbelwaschtisch; 3= Halbeinbauwaschbecken; 4= Unterbau; 5= Einbau; 6= Aufsatz; 7= Eckwaschtisch; 8= Friseurwaschbecken
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= Waschtisch; 2= Möbelwaschtisch; 3= Halbeinbauwaschbecken; 4= Unterbau; 5= Einbau; 6= Aufsatz; 7= Eckwaschtisch; 8= Friseurwaschbecken")]
        [VdiDisplayName(3, "Waschtischtyp", false)]
        public int? Waschtischtyp
        {
            // Codes run from 1 to 8, with no 0. Unlike BauvarianteWaschtisch, no empty option is
            // listed, yet the nullable type still allows null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf;Unbesetzt, falls nicht zutreffend
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf;Unbesetzt, falls nicht zutreffend")]
        [VdiDisplayName(4, "Bauvariante Waschtisch", false)]
        public int? BauvarianteWaschtisch
        {
            // Uses the same four codes as BauvarianteHandwaschbecken in the Handwaschbecken record
            // and is left empty when not applicable.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(5, "Waschtisch Unterfahrbar", false)]
        public int? WaschtischUnterfahrbar
        {
            // A 0/1 flag in a nullable int, so null (not set) differs from 0 (nein).
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(6, "Mit integrierten Seifenspender", false)]
        public int? MitIntegriertenSeifenspender
        {
            // The soap dispenser and paper towel flags follow the same 0/1 pattern, and each is
            // set independently of the other.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 0 = nein; 1 = ja
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(7, "Mit integrierten Handtuchpapier Einwurf", false)]
        public int? MitIntegriertenHandtuchpapierEinwurf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
