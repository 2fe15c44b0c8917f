// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class ProbenahmeValidierungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public ProbenahmeValidierung ProbenahmeValidierung { get; set; }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
