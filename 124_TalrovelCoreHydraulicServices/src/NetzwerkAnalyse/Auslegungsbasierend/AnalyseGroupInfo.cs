/*
 * Describes one legend entry: its text, an upper limit value and the color shown.
 */
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public class AnalyseGroupInfo
    {
        public string LegendenText { get; set; }

        public double UpperLimit { get; set; }

        public Color Farbe { get; set; }
    }
}
