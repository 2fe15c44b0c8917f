// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using System.Collections.ObjectModel;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class ApparateDimensionierungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public ObservableCollection<ApparateDruckverlust> MaximaleDruckverluste { get; set; } = new ObservableCollection<ApparateDruckverlust>();

        public ObservableCollection<ApparateGeschwindigkeit> MaximaleGeschwindigkeiten { get; set; } = new ObservableCollection<ApparateGeschwindigkeit>();

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
