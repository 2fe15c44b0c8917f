/*
 * Plain report row for a component of a Teilstrecke: number, count, name, details, zeta value,
 * summed zeta value and a Kennlinie bitmap.
 */
using System;
using System.Drawing;
namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class ReportTeilstreckenBauteil
    {
        public int TeilstreckenNummer { get; set; }
        public int Anzahl { get; set; }
        public string Bezeichnung { get; set; }
        public string Details { get; set; }
        public Double ZetaWert { get; set; }
        public Double SummeZetaWert { get; set; }
        public Bitmap Kennlinie { get; set; }
    }
}
