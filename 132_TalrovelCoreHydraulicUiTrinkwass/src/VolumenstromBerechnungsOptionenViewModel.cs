/*
 * Volume-flow calculation options: the id of the default usage type and a usage-type factor. The
 * constructor sets the id to the residential building usage type and the factor to one.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Common.Services;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class VolumenstromBerechnungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        /// <summary>
        /// The setter raises a property change only when the new string differs from the old one,
        /// so assigning the same id again raises nothing.
        /// </summary>
        public string DefaultNutzungsartId { get => _defaultNutzungsartId; set { if (_defaultNutzungsartId != value) { _defaultNutzungsartId = value; OnPropertyChanged("DefaultNutzungsartId"); } } }

        /// <summary>
        /// The backing field can be null. The getter then returns one, so reading the factor never
        /// yields null.
        /// </summary>
        public Verhältnis NutzungsArtenFaktor { get => _nutzungsArtenFaktor ?? Verhältnis.Eins; set { if (_nutzungsArtenFaktor != value) { _nutzungsArtenFaktor = value; OnPropertyChanged("NutzungsArtenFaktor"); } } }
        Verhältnis? _nutzungsArtenFaktor;
        string _defaultNutzungsartId;
        public VolumenstromBerechnungsOptionenViewModel()
        {
            DefaultNutzungsartId = StandardNutzungsart.Wohngebäude.ToString();
            NutzungsArtenFaktor = Verhältnis.Eins;

        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
