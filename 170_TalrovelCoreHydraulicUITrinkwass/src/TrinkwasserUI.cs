/*
 * Wires the drinking-water view models, table controls, property-grid editor assemblies and curve
 * factories into the registries of the shared hydraulic UI. The private constructor does every
 * registration as a side effect, and Init only decides whether it runs. Quick fixes are registered
 * apart from this through the static RegisterQuickFixes, which needs no instance and so does not
 * depend on Init having been called.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.QuickFixes;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views
{
    /// <summary>
    /// Registers the drinking-water variant of the shared hydraulic UI, once per process: the
    /// circulation-loop section tables, the flow paths, the characteristic curves and the
    /// property-grid editors. The material repository given to the first Init call is shared by the
    /// component view model factory created here. RegisterQuickFixes adds the drinking-water options
    /// quick fix to the shared ones of CommonUI.
    /// </summary>
    public class TrinkwasserUI : CommonUI
    {
        /// <summary>
        /// Read only by Init, as a sign that the registrations have already run.
        /// </summary>
        private static TrinkwasserUI Singleton { get; set; }

        public static void Init(IMaterialRepository materialRepository)
        {
            // Later calls return here, so a repository passed to them is ignored even if it
            // differs.
            if (Singleton != null)
                return;

            Singleton = new TrinkwasserUI(materialRepository);
        }

        /// <summary>
        /// This hides CommonUI.RegisterQuickFixes instead of overriding it, since static methods
        /// cannot be virtual. A caller must name TrinkwasserUI to get the extra quick fix.
        /// </summary>
        public new static void RegisterQuickFixes(QuickFixRepository quickFixRepository, IComponentSelectionService componentSelectionService,
            Action<OptionsDialogPanel> showOptionsDialog)
        {
            // The shared quick fixes are registered first, then the drinking-water options quick
            // fix.
            CommonUI.RegisterQuickFixes(quickFixRepository, componentSelectionService, showOptionsDialog);
            // The creator lambda captures showOptionsDialog, so each quick fix it creates opens
            // the dialog through the caller's delegate.
            quickFixRepository.RegisterQuickFixCreator(typeof(TrinkwasserShowOptionenQuickfix), () => new TrinkwasserShowOptionenQuickfix(showOptionsDialog));
        }

        private TrinkwasserUI(IMaterialRepository materialRepository)
        {
            // One factory instance serves both the section-result and the flow-path view model
            // collections, so both build component view models the same way.
            var bauteilViewModelFactory = new TrinkwasserTeilstreckenBauteilViewModelFactory(materialRepository);
            TeilstreckeErgebnisViewModelCollectionFactory.Register(new ZirkulationsKreisTeilstreckeErgebnisViewModelCollectionFactory(bauteilViewModelFactory));
            FließwegViewModelCollectionFactory.Register(new TrinkwasserFließwegViewModelsFactory(bauteilViewModelFactory, materialRepository));
            // Entnahme section result collections are shown with their own table control, chosen
            // through the table template selector.
            TemplateSelector.MapTypeToControlUsingSelector<TeilstreckenTabellenTemplateSelector, EntnahmeTeilstreckenTabellenControl>(typeof(EntnahmeTeilstreckeErgebnisViewModelCollection));

            // Drinking-water sections and components find their editors by name.
            PropertyGridViewModelFactoryRegistration.Register(new[]
            {
                typeof(TeilstreckeEditorViewModel).Assembly, typeof(KvWertEditorFunctions).Assembly,
                typeof(TrinkwasserTeilstreckenBauteilViewModelFactory).Assembly
            });

            // Both curve registrations answer only for TrinkwasserKennlinienDependencies and
            // return null for any other dependency type.
            KennlinienFactoryFactory.Register(d => d is TrinkwasserKennlinienDependencies t ? new TrinkwasserKennlinienViewModelFactory(t) : null);
            KennlinienParameterFactoryFactory.Register(d => d is TrinkwasserKennlinienDependencies t ? new TrinkwasserKennlinienParameterFactory(t) : null);
        }
    }
}
