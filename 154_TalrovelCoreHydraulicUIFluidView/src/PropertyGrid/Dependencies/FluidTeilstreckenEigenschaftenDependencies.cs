using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.PropertyGrid.Dependencies
{
    /// <summary>
    /// The section property-grid dependencies shared by the fluid trades (heating, drinking water):
    /// the common set, and the insulation choice dialog that the fluid section editor opens.
    /// </summary>
    public abstract class FluidTeilstreckenEigenschaftenDependencies : TeilstreckenEigenschaftenDependencies
    {
        protected FluidTeilstreckenEigenschaftenDependencies(
            IProductData productData,
            IManufacturerRepository manufacturerRepository,
            Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> getTeilstreckenTypSpezifischeOption,
            Func<IEnumerable<Teilstrecke>> alleTeilstreckenFactory,
            Action zeichnungsErfassungsAnforderung)
            : base(productData, manufacturerRepository, getTeilstreckenTypSpezifischeOption, alleTeilstreckenFactory,
                zeichnungsErfassungsAnforderung)
        {
            // ProductData is read when the dialog opens, so it is the base's product data as it stands then.
            DämmstoffAuswahlDialogViewer = new DialogViewer<DämmstoffAuswahlDialogViewModel, FluidDämmstoffProduktAuswahlDialog>(
                () => new FluidDämmstoffProduktAuswahlDialog(),
                () => new DämmstoffAuswahlDialogViewModel(ProductData));
        }

        [TalrovelPropertyGridDependency]
        protected IDialogViewer<DämmstoffAuswahlDialogViewModel> DämmstoffAuswahlDialogViewer { get; }
    }
}
