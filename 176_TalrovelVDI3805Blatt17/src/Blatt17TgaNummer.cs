/*
 * Adds two get-only properties to the shared TgaNummer record for a TypspezifischeDatenA record, a
 * nullable index and the record object itself, both hidden from property grids.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Utils;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt17
{
    [VdiRecord(17, "800", "TGA-Nummer (800)", "110", true)]
    public class Blatt17TgaNummer : TgaNummer
    {
        [Browsable(false)]
        public int? TypspezifischeDatenA_Index { get; }

        [Browsable(false)]
        public TypspezifischeDatenA TypspezifischeDatenA { get; }
    }
}
