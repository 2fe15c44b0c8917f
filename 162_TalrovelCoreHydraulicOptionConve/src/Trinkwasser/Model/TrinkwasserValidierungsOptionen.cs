/*
 * Two scald-protection checks, one for showers and bathtubs and one for washbasins; both are on by
 * default in a new instance.
 */
using System;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class TrinkwasserValidierungsOptionen : ServiceRuleOptions
    {
        public bool DuscheUndBadewannenAufVerbrühschutzPrüfen { get; set; } = true;

        public bool WaschtischeAufVerbrühschutzPrüfen { get; set; } = true;
    }
}
