/*
 * Collects what the Abwasser Teilstrecken property grid needs. The shared product, manufacturer,
 * option, section and drawing dependencies go to the base class. This subclass adds factories for
 * Rohrfolge providers, Teilstrecken options and SuperTube Rohrfolge recognition, plus an
 * insulation selection service built around a dialog. The grid-relevant members carry
 * TalrovelPropertyGridDependency.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Common.WPF.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.PropertyGrid.Dependencies {
    public class AbwasserTeilstreckenEigenschaftenDependencies : TeilstreckenEigenschaftenDependencies {
        /// <summary>
        /// Held as a Func, so the provider is obtained when a caller invokes it, not when this
        /// object is constructed.
        /// </summary>
        [TalrovelPropertyGridDependency]
        public Func<AbwasserRohrfolgeProvider> RohrfolgeProviderFactory { get; }

        [TalrovelPropertyGridDependency]
        public AbwasserDämmungsAuswahlService DämmungsAuswahlService { get; }

        [TalrovelPropertyGridDependency]
        public Func<AbwasserTeilstreckenOptionen> AbwasserTeilstreckenOptionsFactory { get; }

        [TalrovelPropertyGridDependency]
        private Func<ISuperTubeRohrfolgenErkennung> SuperTubeRohrfolgenErkennungsFactory { get; }
        /// <summary>
        /// The first four parameters and zeichnungsErfassungsAnforderung are forwarded to the base
        /// constructor; the other three factories are stored here.
        /// </summary>
        public AbwasserTeilstreckenEigenschaftenDependencies(IProductData productData,
            IManufacturerRepository manufacturerRepository,
            Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> getTeilstreckenTypSpezifischeOption,
            Func<IEnumerable<Teilstrecke>> alleTeilstreckenFactory,
            Func<AbwasserRohrfolgeProvider> rohrfolgeProviderFactory,
            Func<AbwasserTeilstreckenOptionen> abwasserTeilstreckenOptionsFactory,
            Action zeichnungsErfassungsAnforderung,
            Func<ISuperTubeRohrfolgenErkennung> superTubeRohrfolgenErkennungsFactory 
        ) 
           : base(productData, manufacturerRepository, getTeilstreckenTypSpezifischeOption, alleTeilstreckenFactory, zeichnungsErfassungsAnforderung) {

            RohrfolgeProviderFactory = rohrfolgeProviderFactory;
            AbwasserTeilstreckenOptionsFactory = abwasserTeilstreckenOptionsFactory;
            SuperTubeRohrfolgenErkennungsFactory = superTubeRohrfolgenErkennungsFactory;
            // Both lambdas run only when the viewer invokes them. The view-model lambda reads the
            // inherited ProductData at that point, after the base constructor has already run.
            var dämmungsDialog = new DialogViewer<DämmstoffAuswahlDialogViewModel, FluidDämmstoffProduktAuswahlDialog>(
                () => new FluidDämmstoffProduktAuswahlDialog(),
                () => new DämmstoffAuswahlDialogViewModel(ProductData));
            // Created here rather than injected, so each instance gets its own selection service
            // wrapping this dialog viewer.
            DämmungsAuswahlService = new AbwasserDämmungsAuswahlService(dämmungsDialog);
        }
    }
}
