/*
 * Holds the drinking-water options shown in the options dialog: the usage types, the usage units,
 * a flag that allows sections to be split, and a per-section-type options model that is kept
 * through the base class's SaveObject and LoadObject. The default constructor fills the usage
 * types from the shared defaults and stores a freshly built section-type model. The constructor
 * with arguments only copies what it is given. After deserialization, stored models that have no
 * entries for the booster media get those entries and are saved again. Applying manufacturer
 * options replaces the usage types with the manufacturer's items.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class TrinkwasserOptionenViewModel : OptionenViewModel, IOptionenStatusProvider
    {
        public bool IsSectionSplitSupported { get; }
        public ObservableCollection<NutzungsartViewModel> Nutzungsarten { get; }
        public ObservableCollection<NutzungseinheitViewModel> Nutzungseinheiten { get; }


        /// <summary>
        /// Turns section splitting on, loads the default usage types and stores a default
        /// section-type model; the usage units collection stays empty.
        /// </summary>
        public TrinkwasserOptionenViewModel()
        {
            IsSectionSplitSupported = true;
            Nutzungsarten = new ObservableCollection<NutzungsartViewModel>();
            Nutzungseinheiten = new ObservableCollection<NutzungseinheitViewModel>();
            ResetNutzungsarten();

            var teilstreckenTypSpezifischeOptionen = CreateDefaultTeilstreckenTypSpezifischeOptionen();
            SaveObject(teilstreckenTypSpezifischeOptionen);
        }

        /// <summary>
        /// Copies both sequences into new collections. Unlike the default constructor, it neither
        /// loads default usage types nor stores a section-type model.
        /// </summary>
        public TrinkwasserOptionenViewModel(IEnumerable<NutzungsartViewModel> nutungsarten,
            IEnumerable<NutzungseinheitViewModel> nutzungseinheiten, bool isSectionSplitSupported)
        {
            IsSectionSplitSupported = isSectionSplitSupported;
            Nutzungsarten = new ObservableCollection<NutzungsartViewModel>(nutungsarten);
            Nutzungseinheiten = new ObservableCollection<NutzungseinheitViewModel>(nutzungseinheiten);
        }

        /// <summary>
        /// Sorting the media by their string form keeps the entry order the same on every run. Each
        /// medium gets one entry for each value of the TeilstreckenTyp.Trinkwasser enum.
        /// </summary>
        public static TeilstreckenTypSpezifischeOptionenModel CreateDefaultTeilstreckenTypSpezifischeOptionen()
        {
            var teilstreckenTypSpezifischeOptionen = new TeilstreckenTypSpezifischeOptionenModel();
            foreach (var medium in TrinkwasserGewerk.Gewerk.Medien.OrderBy(m => m.ToString()))
            {
                teilstreckenTypSpezifischeOptionen.CreateTeilstreckenSpezifischeOptionen(medium, Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser)));
            }

            // Only schematic pipe entries for warm water or complete warm water are changed. Their
            // insulation is calculated by the drinking-water method, and every other entry keeps
            // the model's default.
            var warmWaterPipes = teilstreckenTypSpezifischeOptionen.TeilstreckenTypen
                .Where(tsTyp => tsTyp.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.RohrSchaltbild && (tsTyp.Medium == Medium.WarmWater || tsTyp.Medium == Medium.CompleteWarmWater)).ToList();
            foreach (var warmWaterPipe in warmWaterPipes)
            {
                warmWaterPipe.Dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Trinkwasser;
            }

            return teilstreckenTypSpezifischeOptionen;
        }

        /// <summary>
        /// Clearing first means that calling this more than once does not duplicate the usage
        /// types.
        /// </summary>
        private void ResetNutzungsarten()
        {
            Nutzungsarten.Clear();
            var defaultTrinkwasserNutzungsarten = TrinkwasserOptionenDefaults.CreateDefaultNutzungsarten();
            foreach (var defaultTrinkwasserNutzungsart in defaultTrinkwasserNutzungsarten)
            {
                Nutzungsarten.Add(TrinkwasserOptionenToOptionenViewModelConverter.Convert(defaultTrinkwasserNutzungsart));
            }
        }

        /// <summary>
        /// The base class is updated first. After that, the usage types are replaced by the
        /// manufacturer's own item objects, not by copies, and the usage units are not changed. The
        /// cast throws InvalidCastException when the manufacturer model is any other
        /// OptionenViewModel type.
        /// </summary>
        public override void SetzeHerstellerOptionen(OptionenViewModel herstellerViewModel,
            string herstellerId)
        {
            base.SetzeHerstellerOptionen(herstellerViewModel, herstellerId);
            Nutzungsarten.Clear();
            foreach (var nutzungsartViewModel in ((TrinkwasserOptionenViewModel)herstellerViewModel).Nutzungsarten)
            {
                Nutzungsarten.Add(nutzungsartViewModel);
            }
        }

        /// <summary>
        /// Base deserialization runs first, so the stored section-type model is in place before it
        /// is checked.
        /// </summary>
        public override void OnDeserialize()
        {
            base.OnDeserialize();

            ÜberprüfeTeilstreckenRohrOptionen();
        }

        /// <summary>
        /// Adds any booster media entries that an older stored model does not have, and saves only
        /// when something was added. For example, a model that lacks both booster media gets both
        /// sets of entries and is saved once. A model that already has them is left as it is.
        /// </summary>
        private void ÜberprüfeTeilstreckenRohrOptionen()
        {
            var teilstreckenTypSpezifischeOptionen = LoadObject<TeilstreckenTypSpezifischeOptionenModel>();
            var isModified = false;

            if (teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.All(m => m.Medium != Medium.ColdWaterBooster))
            {
                teilstreckenTypSpezifischeOptionen.CreateTeilstreckenSpezifischeOptionen(Medium.ColdWaterBooster,
                    Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser)));
                isModified = true;
            }

            if (teilstreckenTypSpezifischeOptionen.TeilstreckenTypen.All(m => m.Medium != Medium.CompleteColdWaterBooster))
            {
                teilstreckenTypSpezifischeOptionen.CreateTeilstreckenSpezifischeOptionen(Medium.CompleteColdWaterBooster,
                    Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser)));
                isModified = true;
            }

            if (isModified)
            {
                SaveObject(teilstreckenTypSpezifischeOptionen);
            }
        }

        /// <summary>
        /// Explicit interface members that forward to the base properties, so the interface and the
        /// base class read and write the same value.
        /// </summary>
        bool IOptionenStatusProvider.OptionenSindKonfiguriert
        {
            get => base.OptionenSindKonfiguriert;
            set => base.OptionenSindKonfiguriert = value;
        }

        bool IOptionenStatusProvider.ExpertenOptionenAktiv
        {
            get => base.ExpertenOptionenAktiv;
            set => base.ExpertenOptionenAktiv = value;
        }
    }
}
