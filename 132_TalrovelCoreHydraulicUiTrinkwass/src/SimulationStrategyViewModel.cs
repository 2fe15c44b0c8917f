// Written from its callers (the simulation options panel of 195 and the option converters of this part).
using System;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class SimulationStrategyViewModel
    {
        public string StrategyId { get; set; }

        public bool IsOptional { get; set; }

        public bool IsActive { get; set; }
    }
}
