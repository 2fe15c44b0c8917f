/*
 * Builds per-medium flow-velocity editors from a list of medium options. Assigning Model to the
 * abstract base creates one FließgeschwindigkeitImMediumEinstellungsViewModel per medium in _list
 * and stores it in the dictionary under that medium. Each of those wraps every section-type option
 * of its medium in its own view model, listens to their changes and reports them upward under one
 * property name, and counts as valid only while every wrapped option is valid.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Utilities;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung{
    public abstract class FließgeschwindigkeitenEinstellungsViewModel : ViewModelWithModel
    {
        public List<MediumOptionenViewModel> Model
{
    get { return (List<MediumOptionenViewModel>)base.Model; }
    set
    {
        base.Model = value;
        // _list and the dictionary are not created here, so a derived class must set both before
        // Model is assigned; entries are overwritten per medium, and keys for media not in _list
        // stay as they were.
        foreach (Medium medium in _list)
        {
            // SingleOrDefault gives null when the list has no entry for the medium and throws when
            // it has more than one.
            var fließgeschwindigkeitImMediumEinstellungsViewModel = new FließgeschwindigkeitImMediumEinstellungsViewModel
            {
                Model = Model.SingleOrDefault(m => m.Medium == medium)
            };
            FließgeschwindigkeitImMediumEinstellungsViewModels[medium] = fließgeschwindigkeitImMediumEinstellungsViewModel;
        }
        OnPropertyChanged(string.Empty);
    }
}
        protected List<Medium> _list;
        public Dictionary<Medium, FließgeschwindigkeitImMediumEinstellungsViewModel> FließgeschwindigkeitImMediumEinstellungsViewModels{ get; set; }
        protected FließgeschwindigkeitenEinstellungsViewModel()
        {}
    }
    public class FließgeschwindigkeitImMediumEinstellungsViewModel : ViewModelWithModel
    {
        public FließgeschwindigkeitImMediumEinstellungsViewModel()
        {
            Options = new List<TeilstreckenTypDimensionierungOptionenViewModel>();
        }
        public MediumOptionenViewModel Model
        {
            get { return (MediumOptionenViewModel)base.Model; }
            set
            {
                // Handlers are detached from the old option wrappers before the list is replaced,
                // so discarded wrappers no longer forward changes.
                if (Model != null)
                {
                    UnregisterPropertyChangedEvent();

                }
                base.Model = value;
                OnPropertyChanged(string.Empty);
                // With a null model the list stays empty and no handlers are attached.
                Options = new List<TeilstreckenTypDimensionierungOptionenViewModel>();
                if (Model != null)
                {
                    foreach (var modelOption in Model.Options)
                    {
                        var m = new TeilstreckenTypDimensionierungOptionenViewModel()
                        {
                            TeilstreckenTypDimensionierungOptionenModel = modelOption
                        };
                        Options.Add(m);
                    }
                    RegisterPropertyChangedEvent();
                }
            }
        }
        private void RegisterPropertyChangedEvent()
        {
            foreach (var option in Options)
            {
                option.PropertyChanged += PropertyChangedHandler;
            }
        }
        private void UnregisterPropertyChangedEvent()
        {
            foreach (var option in Options)
            {
                option.PropertyChanged -= PropertyChangedHandler;
            }
        }
        private void PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Any change on any option is forwarded under the single name
            // TeilstreckenTypDimensionierungOption, whatever property changed.
            OnPropertyChanged("TeilstreckenTypDimensionierungOption");
        }
        public List<TeilstreckenTypDimensionierungOptionenViewModel> Options { get; set; }
        public override bool IsValid
        {
            get
            {
                // Only the option wrappers are checked, not base.IsValid, and an empty Options
                // list counts as valid.
                if (Options.Where(option => !option.IsValid).ToArray().Any()) return false;
                return true;
            }
        }
    }
}
