// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class BauteilEigenschaftenOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public AusstattungsMusterId AusstattungsMusterId { get; set; }

        public string VorwandSystemId { get; set; }

        public bool MaterialauszugMitÜbermessenenLängen { get; set; }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
