// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class HydrantenOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public HydrantOptionenViewModel TypS { get; set; } = new HydrantOptionenViewModel();

        public HydrantOptionenViewModel TypF { get; set; } = new HydrantOptionenViewModel();

        public int? VersorgungssicherheitAnzahlMinuten { get; set; }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
