/*
 * Registers the wastewater variant of the shared hydraulic UI, once per process. A private
 * constructor fills static registries as side effects: it maps view-model types to WPF controls
 * through template selectors, and it registers factories and callbacks that build wastewater view
 * models. Each callback checks the dependencies, model or object it receives and returns null
 * unless that input is wastewater-specific. TryGetHardCodedType picks the pipe-section editor view
 * model from the section's medium, and for rainwater also from its section type. The material
 * repository given to the first Init call is shared by every component factory created here.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Controls.FließwegDatenblatt;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views;
using Talrovel.Core.Hydraulic.UI.Common.Views.Controls.FließwegDatenBlatt;
using Talrovel.Core.Hydraulic.UI.Common.Views.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Core.Produktdaten.Ui.Views;
using Talrovel.Common.WPF.TemplateSelectors;
using System;
using System.Reflection;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views
{
    public class AbwasserUI : CommonUI
    {
        /// <summary>
        /// Holds the instance only so Init can tell whether registration has already run.
        /// </summary>
        private static AbwasserUI Singleton { get; set; }

        /// <summary>
        /// All registration happens inside this call. A second call returns at once and ignores its
        /// argument, so the repository from the first call stays in use.
        /// </summary>
        public static void Init(IMaterialRepository materialRepository)
        {
            if (Singleton != null)
                return;

            Singleton = new AbwasserUI(materialRepository);
        }

        private AbwasserUI(IMaterialRepository materialRepository)
        {
            // The first rainwater roof-drain curve view model is routed to the common chart
            // control rather than to a wastewater-specific one.
            TemplateSelector.MapTypeToControlUsingSelector<KennlinienTemplateSelector, KennlinienChartControl>(typeof(DachablaufKennlinienViewModel));

            // Both component factories are created first because later steps receive them. The
            // gravity factory goes to the result-collection factory and the flow-path factory, and
            // the pressure-drainage factory goes to its own collection factory and the same
            // flow-path factory.
            var bauteilViewModelFactory = new AbwasserTeilstreckenBauteilViewModelFactory(materialRepository);
            var druckentwässerungsBauteilViewModelFactory = new DruckentwässerungsTeilstreckenBauteilViewModelFactory(materialRepository);
            TeilstreckeErgebnisViewModelCollectionFactory.Register(
                new AbwasserTeilstreckeErgebnisViewModelCollectionFactory(bauteilViewModelFactory));
            TeilstreckeErgebnisViewModelCollectionFactory.Register(
                new DruckentwässerungsTeilstreckeErgebnisViewModelCollectionFactory(druckentwässerungsBauteilViewModelFactory));

            // Each result collection type gets its own table control: gravity, pressure drainage
            // and vacuum.
            TemplateSelector.MapTypeToControlUsingSelector<TeilstreckenTabellenTemplateSelector, AbwasserTeilstreckenTabellenControl>(typeof(AbwasserTeilstreckeErgebnisViewModelCollection));
            TemplateSelector.MapTypeToControlUsingSelector<TeilstreckenTabellenTemplateSelector, DruckentwässerungsTeilstreckenTabellenControl>(typeof(DruckentwässerungsTeilstreckeErgebnisViewModelCollection));
            TemplateSelector.MapTypeToControlUsingSelector<TeilstreckenTabellenTemplateSelector, VakuumTeilstreckenTabellenControl>(typeof(VakuumTeilstreckeErgebnisViewModelCollection));

            // Component lists with and without pressure loss are shown by separate controls.
            TemplateSelector.MapTypeToControlUsingSelector<TeilstreckenBauteileTemplateSelector, TeilstreckenBauteileOhneDruckverlustControl>(typeof(TeilstreckenBauteileOhneDruckverlustViewModel));
            TemplateSelector.MapTypeToControlUsingSelector<TeilstreckenBauteileTemplateSelector, TeilstreckenBauteileMitDruckverlustControl>(typeof(TeilstreckenBauteileMitDruckverlustViewModel));
            
            // Editor view models are looked up in two assemblies: the common one containing
            // TeilstreckeEditorViewModel, and the wastewater one. The common type is written fully
            // qualified because its namespace is not imported here. TryGetHardCodedType is passed
            // along as the per-object override.
            PropertyGridViewModelFactoryRegistration.Register(
                new[] { typeof(Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken.TeilstreckeEditorViewModel).Assembly, typeof(AbwasserTeilstreckeEditorViewModel).Assembly },
                TryGetHardCodedType);

            FließwegViewModelCollectionFactory.Register(
                new AbwasserFließwegViewModelsFactory(bauteilViewModelFactory ,druckentwässerungsBauteilViewModelFactory , materialRepository));
            TemplateSelector.MapTypeToControlUsingSelector<FließwegTabelleTemplateSelector, AbwasserFließwegTabelleControl>(typeof(AbwasserFließwegViewModelCollection));
            
            // Both callbacks test for AbwasserKennlinienDependencies. One yields the curve
            // view-model factory and the other yields the plot-parameter factory.
            KennlinienFactoryFactory.Register(TryCreateFactory);
            KennlinienParameterFactoryFactory.Register(TryCreatePlotModelFactory);

            TemplateSelector.MapTypeToControlUsingSelector<NennweitenverteilungTemplateSelector, NennweitenVerteilungsControl>(
                typeof(AbwasserNennweitenverteilungViewModel));
            NennweitenVerteilungViewModelFactory.Register(TryCreateNennweitenverteilungViewModel);

            // Gravity and vacuum flow paths share one data-sheet control, while pressure drainage
            // has its own.
            TemplateSelector.MapTypeToControlUsingSelector<FließwegDatenBlattTemplateSelector, FreispiegelUndVacFließwegDatenblattControl>(typeof(FreispiegelUndVacFließwegViewModel));
            TemplateSelector.MapTypeToControlUsingSelector<FließwegDatenBlattTemplateSelector, DruckEntwässerungFließwegDatenblattControl>(typeof(DruckentwässerungsFließwegViewModel));

            NetworkExplorerViewModelFactory.Register(TryCreateAbwasserNetworkExplorerViewModel);
            TemplateSelector.MapTypeToControlUsingSelector<NetworkExplorerTemplateSelector, AbwasserNetworkExplorerControl>(typeof(AbwasserNetworkExplorerViewModel));
        }

        /// <summary>
        /// Only the type of the dependencies is checked, and they are not passed to the view model,
        /// which is created empty.
        /// </summary>
        private INennweitenverteilungViewModel TryCreateNennweitenverteilungViewModel(INennweitenVerteilungDependencies nennweitenVerteilungDependencies)
        {
            if (!(nennweitenVerteilungDependencies is AbwasserNennweitenVerteilungDependencies))
                return null;
            return new AbwasserNennweitenverteilungViewModel();
        }

        /// <summary>
        /// Returns null for any other dependency type, so this callback only answers wastewater
        /// curve requests.
        /// </summary>
        private IKennlinienViewModelFactory TryCreateFactory(IKennlinienDependencies kennlinienDependencies)
        {
            if (kennlinienDependencies is AbwasserKennlinienDependencies abwasserKennlinienDependencies)
                return new AbwasserKennlinienViewModelFactory(abwasserKennlinienDependencies);

            return null;
        }

        /// <summary>
        /// Follows the same type test as TryCreateFactory but builds the plot-parameter factory
        /// from the same dependencies.
        /// </summary>
        private IKennlinienParameterFactory TryCreatePlotModelFactory(IKennlinienDependencies kennlinienDependencies)
        {
            if (kennlinienDependencies is AbwasserKennlinienDependencies abwasserKennlinienDependencies)
                return new AbwasserKennlinienParameterFactory(abwasserKennlinienDependencies);

            return null;
        }

        /// <summary>
        /// Checks run in order and the first match wins. For example, a section with a
        /// pressure-drainage medium gets the pressure-drainage editor. A rainwater section of
        /// type Grundleitung gets the rainwater trunk-line editor. A rainwater section of any other
        /// type falls through to the default. Objects that are not an AbwasserTeilstrecke give
        /// null.
        /// </summary>
        private static Type TryGetHardCodedType(object objekt)
        {
            if (objekt is AbwasserTeilstrecke abwasserTeilstrecke)
            {
                if (abwasserTeilstrecke.Medium == Medium.Vakuum || abwasserTeilstrecke.Medium == Medium.Vakuumwasser)
                    return typeof(VakuumTeilstreckeEditorViewModel);

                if (abwasserTeilstrecke.Medium == Medium.Lüftung || abwasserTeilstrecke.Medium == Medium.Belüftung)
                    return typeof(LüftungsTeilstreckeEditorViewModel);

                if (abwasserTeilstrecke.Medium == Medium.NotEntwässerung)
                    return typeof(NotentwässerungsTeilstreckeEditorViewModel);

                if (abwasserTeilstrecke.Medium == Medium.DruckentwässerungAbwasser ||
                    abwasserTeilstrecke.Medium == Medium.DruckentwässerungHebeanlage)
                    return typeof(DruckentwässerungsTeilstreckeEditorViewModel);

                // Rainwater needs both conditions, so the section type matters only for this
                // medium.
                if (abwasserTeilstrecke.Medium == Medium.Regenwasser &&
                    abwasserTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Grundleitung)
                    return typeof(RegenwasserGrundleitungTeilstreckeEditorViewModel);

                // Every medium not matched above, including rainwater sections that are not trunk
                // lines, uses this editor.
                return typeof(ErdverlegteAbwassersammelTeilstreckeEditorViewModel);
            }
            return null;
        }

        /// <summary>
        /// Gives null unless the model is an AbwasserTeilstreckenModell. The result is cast with
        /// as, so a design result of another type reaches the view model as null instead of
        /// throwing.
        /// </summary>
        private NetworkExplorerViewModel TryCreateAbwasserNetworkExplorerViewModel(
            TeilstreckenModell teilstreckenModell, IAuslegungsErgebnis auslegungsErgebnis)
        {
            if (!(teilstreckenModell is AbwasserTeilstreckenModell abwasserTeilstreckenModell))
                return null;

            return new AbwasserNetworkExplorerViewModel(
                abwasserTeilstreckenModell, auslegungsErgebnis as IAbwasserAuslegungsErgebnis);
        }
    }
}
