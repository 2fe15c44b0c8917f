/*
 * Builds the fluid-trade component dependency set. Every constructor argument is passed unchanged
 * to the base set, and the constructor then adds one kv value editor. That editor wraps a dialog
 * viewer built from two factory lambdas, one for the dialog and one for its view model. Each
 * lambda creates a new object whenever it is invoked. The attribute on the resulting property
 * marks it as a property-grid dependency, next to those of the base set.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Fluid.Views.PropertyGrid.Dependencies
{
    /// <summary>
    /// The component property-grid dependencies shared by the fluid trades (heating, drinking water):
    /// the common set, and the kv value dialog that their valve and apparatus editors open.
    /// </summary>
    public abstract class FluidBauteilEigenschaftenDependencies : BauteilEigenschaftenDependencies
    {
        /// <summary>
        /// Derived trade sets call this constructor. The base receives the arguments in the same
        /// order, and only the kv value editor is added here.
        /// </summary>
        protected FluidBauteilEigenschaftenDependencies(
            Func<IProductData> productData,
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            Func<IEnumerable<Teilstrecke>> getAlleTeilstreckenFunc,
            Action zeichnungsErfassungsAnforderung,
            IProductInformationSourceRepository productInformationSourceRepository,
            IComponentRepository bauteilRepository,
            IRaumRepository raumRepository)
            : base(productData, materialRepository, manufacturerRepository, aktiveProduktfolgenRepository,
                getAlleTeilstreckenFunc, zeichnungsErfassungsAnforderung, productInformationSourceRepository,
                bauteilRepository, raumRepository)
        {
            // Built once per dependency set. The lambdas defer creating the WPF dialog and its
            // view model until the viewer invokes them, so constructing the set opens no window.
            KvWertEditorFunctions = new KvWertEditorFunctions(
                new DialogViewer<KvWertBerechnungDialogViewModel, KvWertBerechnungDialog>(
                    () => new KvWertBerechnungDialog(),
                    () => new KvWertBerechnungDialogViewModel()));
        }

        /// <summary>
        /// Get-only and assigned only in the constructor, so it is never null after construction.
        /// Protected internal lets derived sets and this assembly reach it.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; }
    }
}
