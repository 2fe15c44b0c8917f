/*
 * Creates the view models of the wastewater options panels, and all of them edit one
 * AbwasserOptionenViewModel. CreateViewModels fills every public property in one pass, so each
 * property is null until it is first called, and a later call replaces all of them. The
 * pipe-series provider is built from the options being edited. Panels receive it as a lambda that
 * reads the property when invoked, as does the section settings dialog that is built on demand. A
 * single section-type mapper and a shared component getter are built inside the method and passed
 * to the panels that need them.
 */
using System;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Factories;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.Dialogs;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using MaterialOptionenViewModel = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor.MaterialOptionenViewModel;
using AbwasserBauteilEigenschaftenOptionenViewModel = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor.AbwasserBauteilEigenschaftenOptionenViewModel;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
    /// <summary>
    /// Builds the view models of the wastewater options panels, for the options dialog and the options
    /// wizard, from one <see cref="AbwasserOptionenViewModel"/>: every panel edits that same instance.
    /// All of them are filled by a single <see cref="CreateViewModels"/> call.
    /// </summary>
    public class WasteWaterOptionsViewModelFactory
    {
        /// <summary>
        /// Kept so the panels can offer the default values next to the edited ones; it is set from
        /// the defaultAbwasserOptionen argument.
        /// </summary>
        public DefaultHydraulicOptionen DefaultOptionen { get; private set; }

        /// <summary>
        /// Panels read this through lambdas, so they see whatever provider the latest
        /// CreateViewModels call stored.
        /// </summary>
        public AbwasserRohrfolgeProvider AbwasserRohrfolgeProvider { get; private set; }

        public MaterialOptionenViewModel MaterialOptionenViewModel { get; private set; }

        public AbwasserBauteilEigenschaftenOptionenViewModel AbwasserBauteilEigenschaftenOptionenViewModel { get; private set; }

        public AbwasserRohrreihenEditorViewModel AbwasserRohrreihenEditorViewModel { get; private set; }

        public FreispiegelOptionenPanelViewModel FreispiegelOptionenPanelViewModel { get; private set; }

        public AbwasserTeilstreckenOptionenEditorViewModel AbwasserTeilstreckenOptionenEditorViewModel { get; private set; }

        public GleichzeitigkeitsOptionenEditorPanelViewModel GleichzeitigkeitsOptionenEditorPanelViewModel { get; private set; }

        public RegenwasserOptionenEditorPanelViewModel RegenwasserOptionenEditorPanelViewModel { get; private set; }

        public DruckentwässerungOptionenPanelViewModel DruckentwässerungOptionenPanelViewModel { get; private set; }

        /// <summary>
        /// The order matters: the provider and defaults are assigned before any panel is built,
        /// because the panels take DefaultOptionen and the provider lambda at construction.
        /// </summary>
        public void CreateViewModels(AbwasserOptionenViewModel optionen,
            IProductData productData,
            IMaterialRepository materialRepository,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
            RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter,
            IOptionsChangedHandler optionsChangedHandler,
            TeilstreckenModell teilstreckenModell,
            DefaultHydraulicOptionen defaultAbwasserOptionen,
            IManufacturerRepository manufacturerRepository)
        {
            // The pipe series are read from the options being edited, so the panels see unsaved choices.
            AbwasserRohrfolgeProvider = optionen.CreateRohrFolgeProvider<AbwasserRohrfolgeProvider>(productData);
            DefaultOptionen = defaultAbwasserOptionen;
            // One mapper instance is shared by the section editor and every settings dialog it
            // opens.
            var rohrfolgenMapper = new AbwasserTeilstreckenTypToBauteilIdMapper();

            // A missing section model gives no components (the options are edited before a network is drawn).
            GetAlleBauteileFunc getAlleBauteile = () => teilstreckenModell?.AlleTeilstrecken.SelectMany(t => t.Bauteile).Distinct().ToArray()
                                                        ?? Array.Empty<IRohrnetzBauteil>();

            // Every panel below receives the same optionen instance, so an edit in one panel is
            // visible to all the others.
            MaterialOptionenViewModel = new MaterialOptionenViewModel(optionen, DefaultOptionen);
            AbwasserBauteilEigenschaftenOptionenViewModel = new AbwasserBauteilEigenschaftenOptionenViewModel(optionen,
                () => gefiltertesPickerDataRepository, DefaultOptionen);
            // optionen is passed in two parameter positions.
            AbwasserRohrreihenEditorViewModel = new AbwasserRohrreihenEditorViewModel(optionen, optionen, productData,
                () => AbwasserRohrfolgeProvider, DefaultOptionen, materialRepository);
            FreispiegelOptionenPanelViewModel = new FreispiegelOptionenPanelViewModel(optionen, DefaultOptionen, optionsChangedHandler);
            // The dialog factory is a lambda, so each time the panel opens it, a new settings
            // dialog is built.
            AbwasserTeilstreckenOptionenEditorViewModel = new AbwasserTeilstreckenOptionenEditorViewModel(optionen, DefaultOptionen,
                () => AbwasserRohrfolgeProvider, optionen, productData, rohrfolgenMapper, AbwasserGewerk.Gewerk,
                () => CreateTeilstreckenEinstellDialog(productData, rohrfolgenMapper, manufacturerRepository));
            GleichzeitigkeitsOptionenEditorPanelViewModel = new GleichzeitigkeitsOptionenEditorPanelViewModel(optionen, DefaultOptionen,
                optionen.Gleichzeitigkeiten,
                // the panels hand each dialog its view model
                new DialogViewer<GleichzeitigkeitsEditorViewModel, GleichzeitigkeitsEditorDialog>(() => new GleichzeitigkeitsEditorDialog(), () => null),
                getAlleBauteile);
            RegenwasserOptionenEditorPanelViewModel = new RegenwasserOptionenEditorPanelViewModel(optionen, DefaultOptionen,
                optionen.Abflussbeiwerte,
                new DialogViewer<AbflussbeiwertEditorViewModel, AbflussbeiwertEditorDialog>(() => new AbflussbeiwertEditorDialog(), () => null),
                regenspendenPositionsInfoGetter, getAlleBauteile);
            // Like the free-surface panel, this one also reports option changes through
            // optionsChangedHandler.
            DruckentwässerungOptionenPanelViewModel = new DruckentwässerungOptionenPanelViewModel(optionen, DefaultOptionen, optionsChangedHandler);
        }

        /// <summary>
        /// The section settings dialog (insulation per section type) of the pipe trades; a new one for each showing.
        /// </summary>
        private FluidTeilstreckenOptionenEinstellungsDialog CreateTeilstreckenEinstellDialog(IProductData productData,
            AbwasserTeilstreckenTypToBauteilIdMapper rohrfolgenMapper, IManufacturerRepository manufacturerRepository)
        {
            // The provider is passed as a lambda, so the dialog reads the current property value
            // rather than a copy taken at creation.
            var viewModel = new TeilstreckenOptionenEinstellungsDialogViewModel(() => AbwasserRohrfolgeProvider, rohrfolgenMapper,
                productData, manufacturerRepository);
            // A single insulation-selection view model is created per settings dialog, and its
            // lambda returns that same instance on every call.
            var dämmstoffAuswahlDialogViewModel = new DämmstoffAuswahlDialogViewModel(productData);
            return new FluidTeilstreckenOptionenEinstellungsDialog(viewModel, () => dämmstoffAuswahlDialogViewModel);
        }
    }
}
