/*
 * Groups all heating options behind one object. Each sub-settings property fetches its object from
 * the base OptionenViewModel store through LoadObject. The constructor stores only the default
 * pipe-section type options through SaveObject. The selected concurrency rule is resolved from the
 * decentralized hot water identifier. The status-provider members forward to the base class flags.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Heizung;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [Serializable]
    public class HeizungsOptionenViewModel : OptionenViewModel, IOptionenStatusProvider
    {
        /// <summary>
        /// Set only by the constructor and read-only afterwards.
        /// </summary>
        public bool IsSectionSplitSupported { get; }

        /// <summary>
        /// An expression-bodied property, so every read calls LoadObject again rather than holding
        /// a field.
        /// </summary>
        public DezentraleTweOptionenViewModel DezentraleTweOptionenViewModel
            => LoadObject<DezentraleTweOptionenViewModel>();

        public HeizungsHydraulischerAbgleichOptionenViewModel HeizungsHydraulischerAbgleichOptionenViewModel => LoadObject<HeizungsHydraulischerAbgleichOptionenViewModel>();

        public HeizungsSystemTemperaturOptionenViewModel HeizungsSystemTemperaturOptionenViewModel => LoadObject<HeizungsSystemTemperaturOptionenViewModel>();

        public HeizungsBauteileOptionenViewModel HeizungsBauteileOptionenViewModel => LoadObject<HeizungsBauteileOptionenViewModel>();

        public HeizungsDimensionierungsOptionenViewModel HeizungsDimensionierungsOptionenViewModel => LoadObject<HeizungsDimensionierungsOptionenViewModel>();

        /// <summary>
        /// Each read loads the decentralized hot water options and looks up the rule by their
        /// identifier text. A changed identifier therefore shows up on the next read.
        /// </summary>
        public GleichzeitigkeitsBerechnungsRegel SelektierteGleichzeitigkeit
        {
            get
            {
                return GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(DezentraleTweOptionenViewModel.GleichzeitigkeitId);
            }
        }

        public TeilstreckenTypSpezifischeOptionenModel TeilstreckenTypSpezifischeOptionenModel =>
            LoadObject<TeilstreckenTypSpezifischeOptionenModel>();

        public HzBauteilEigenschaftenOptionenViewModel HzBauteilEigenschaftenOptionenViewModel => LoadObject<HzBauteilEigenschaftenOptionenViewModel>();

        public HeizungsOptionenViewModel(bool isSectionSplitSupported)
        {
            IsSectionSplitSupported = isSectionSplitSupported;

            // Builds the default pipe-section type options and stores them with SaveObject. The
            // other sub-settings are not stored here.
            TeilstreckenTypSpezifischeOptionenModel teilstreckenTypSpezifischeOptionenModel = CreateDefaultTeilstreckenTypSpezifischeOptionen();

            SaveObject(teilstreckenTypSpezifischeOptionenModel);
        }

        /// <summary>
        /// For each medium of the heating trade, in order of its ToString text so the order is
        /// stable, it creates options for every value of the heating section-type enum. For
        /// example, two media give two calls, each with the full array of enum values.
        /// </summary>
        public TeilstreckenTypSpezifischeOptionenModel CreateDefaultTeilstreckenTypSpezifischeOptionen()
        {
            var teilstreckenTypSpezifischeOptionenModel = new TeilstreckenTypSpezifischeOptionenModel();
            foreach (Medium medium in Talrovel.Core.Hydraulic.Heizung.HeizungsGewerk.Gewerk.Medien.OrderBy(m => m.ToString()))
            {
                teilstreckenTypSpezifischeOptionenModel.CreateTeilstreckenSpezifischeOptionen(medium, Enum.GetValues(typeof(Talrovel.Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Heizung)));
            }
            return teilstreckenTypSpezifischeOptionenModel;
        }

        /// <summary>
        /// Explicit interface implementation that reads and writes the base class properties, so
        /// callers going through the interface and through the class share one state.
        /// </summary>
        bool IOptionenStatusProvider.OptionenSindKonfiguriert
        {
            get { return OptionenSindKonfiguriert; }
            set { OptionenSindKonfiguriert = value; }
        }

        bool IOptionenStatusProvider.ExpertenOptionenAktiv
        {
            get { return ExpertenOptionenAktiv; }
            set { ExpertenOptionenAktiv = value; }
        }
    }
}
