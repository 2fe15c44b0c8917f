/*
 * Extends the shared TGA-Nummer record with links to this sheet's type-specific data A and D, each
 * kept as a nullable index plus a record object, all hidden from property grids.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(2, "800", "TGA-Nummer (800)", "110", true, false)]
    public class Blatt02TgaNummer : TgaNummer
    {
        /// <summary>
        /// Get-only, so these values can be assigned only while the object is constructed.
        /// </summary>
        [Browsable(false)]
        public int? TypspezifischeDatenA_Index { get; }

        [Browsable(false)]
        public int? TypspezifischeDatenD_Index { get; }

        [Browsable(false)]
        public TypspezifischeDatenA TypspezifischeDatenA { get; }

        [Browsable(false)]
        public TypspezifischeDatenD TypspezifischeDatenD { get; }
    }
}
