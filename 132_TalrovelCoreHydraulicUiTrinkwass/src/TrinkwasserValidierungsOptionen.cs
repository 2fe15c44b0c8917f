/*
 * Serializable rule options holding DuscheUndBadewannenAufVerbrühschutzPrüfen and
 * WaschtischeAufVerbrühschutzPrüfen, both true unless set otherwise.
 */
using Talrovel.Common.Services;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
	[System.SerializableAttribute()]
    public class TrinkwasserValidierungsOptionen : ServiceRuleOptions
    {
        public bool DuscheUndBadewannenAufVerbrühschutzPrüfen { get; set; } = true;
        public bool WaschtischeAufVerbrühschutzPrüfen { get; set; } = true;
    }
}
