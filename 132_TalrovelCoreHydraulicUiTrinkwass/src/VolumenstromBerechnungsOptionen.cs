using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungseinheiten;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class VolumenstromBerechnungsOptionen : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public VolumenstromBerechnungsOptionen()
        {
            DefaultNutzungsartId = StandardNutzungsart.SanitärBad.ToString();
            NutzungsArtenFaktor = Verhältnis.Eins;
        }

        private string? _defaultNutzungsartId;

        /// <summary>
        ///     NutzungsartId, die verwendet wird, falls ein <seealso cref="Nutzungseinheit" /> mit null angegeben ist.
        /// </summary>
        public string? DefaultNutzungsartId
        {
            get => _defaultNutzungsartId;
            set
            {
                if (_defaultNutzungsartId != value)
                {
                    _defaultNutzungsartId = value;
                    OnPropertyChanged(nameof(DefaultNutzungsartId));
                }
            }
        }

        private Verhältnis? _nutzungsArtenFaktor;

        /// <summary>
        ///     Faktor, der auf die S-Nutzungsart angewandt wird.
        ///     Zum Beispiel kann hier angegeben werden, dass alle Nutzungseinheiten auf 50% reduziert werden sollen.
        /// </summary>
        public Verhältnis NutzungsArtenFaktor
        {
            get => _nutzungsArtenFaktor ?? Verhältnis.Eins;
            set
            {
                if (_nutzungsArtenFaktor != value)
                {
                    _nutzungsArtenFaktor = value;
                    OnPropertyChanged(nameof(NutzungsArtenFaktor));
                }
            }
        }
        public void OnSettingManufacturerOptions(object? oldOptions)
        { }
    }
}
