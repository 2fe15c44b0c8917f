/*
 * A Telerik scatter chart point that also carries a settable Name.
 */
using Telerik.Charting;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class NamedScatterDataPoint: ScatterDataPoint
    {
        public string Name { get; set; }
    }
}
