using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// The wastewater options of one project as the options editor edits them. The panels read and
    /// write their sub-settings in the ObjectRepository through LoadObject/SaveObject; the option
    /// converters turn the whole into AbwasserOptionen and back.
    /// </summary>
    [Serializable]
    public class AbwasserOptionenViewModel : OptionenViewModel, IOptionenStatusProvider
    {
        /// <summary>
        /// The simultaneity entries; the simultaneity panel rebuilds them on SaveModel.
        /// </summary>
        public List<GleichzeitigkeitOptionen> Gleichzeitigkeiten { get; } = new List<GleichzeitigkeitOptionen>();

        /// <summary>
        /// Standard and user-defined runoff coefficients; only the user-defined ones are saved.
        /// </summary>
        public ObservableCollection<AbflussbeiwertViewModel> Abflussbeiwerte { get; set; } = new ObservableCollection<AbflussbeiwertViewModel>();

        public AbwasserTeilstreckenOptionenViewModel AbwasserTeilstreckenOptionenViewModel => LoadObject<AbwasserTeilstreckenOptionenViewModel>();

        public AbwasserBauteilEigenschaftenOptionenViewModel BauteilEigenschaftenOptionenViewModel => LoadObject<AbwasserBauteilEigenschaftenOptionenViewModel>();

        public MaterialOptionenViewModel MaterialOptionenViewModel => LoadObject<MaterialOptionenViewModel>();

        bool IOptionenStatusProvider.OptionenSindKonfiguriert
        {
            get => OptionenSindKonfiguriert;
            set => OptionenSindKonfiguriert = value;
        }

        bool IOptionenStatusProvider.ExpertenOptionenAktiv
        {
            get => ExpertenOptionenAktiv;
            set => ExpertenOptionenAktiv = value;
        }
    }
}
