/*
 * Plain data holder pairing a legend text with an upper limit and a WPF color.
 */
using SysIO = System.Windows.Media;

namespace Talrovel.Common.Services.Contracts.Analyse
{
    public class AnalyseGroupInfo
    {
        public string LegendenText { get; set; }
        public double UpperLimit { get; set; }
        public SysIO.Color Farbe { get; set; }
    }
}
