/*
 * Extends the Blatt01 TGA-number record for sheet 45 with two read-only properties, an index and a
 * Waschtisch reference. Browsable(false) hides both from property grids. As shown, both getters
 * return null.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// TGA-Nummer (800)
    /// </summary>
    [VdiRecord(45, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt45TgaNummer : Blatt01.TgaNummer
    {
        [Browsable(false)]
        public int? Waschtisch_Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [Browsable(false)]
        public Records.Waschtisch Waschtisch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
    }
}
