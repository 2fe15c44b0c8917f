/*
 * Drinking-water validation flags that turn on scald-protection checks for showers and bathtubs
 * and for washbasins, both on by default. The manufacturer-options hook is empty, so applying
 * manufacturer options runs no code here.
 */
using System;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Common.Services;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class TrinkwasserValidierungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public bool DuscheUndBadewannenAufVerbrühschutzPrüfen { get; set; } = true;
        public bool WaschtischeAufVerbrühschutzPrüfen { get; set; } = true;

        
        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
