// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class SimulationOptionsViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public bool SimulatePwc { get; set; }

        public bool SimulatePwh { get; set; }

        public bool SimulatePwhDesinfection { get; set; }

        public SimulationStrategyViewModel[] SimulationStrategies { get; set; } = new SimulationStrategyViewModel[0];

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
