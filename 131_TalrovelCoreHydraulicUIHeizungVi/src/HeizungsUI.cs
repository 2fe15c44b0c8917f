/*
 * Wires heating-specific factories, editors and WPF templates into the shared hydraulic UI
 * registries the first time Init runs; later calls return without touching them. One component
 * view model factory, built over the material repository, feeds both the section result
 * collections and the flow path collections. Curve, curve parameter and network explorer factories
 * are registered as callbacks that answer only heating inputs and yield null otherwise.
 */
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views;
using Talrovel.Core.Hydraulic.UI.Common.Views.Controls.FließwegDatenBlatt;
using Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.FließwegDatenblatt;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.NetworkExplorer;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views
{
    /// <summary>
    /// Registers the heating variant of the shared hydraulic UI, once per process: the heating
    /// section tables, flow path tables and data sheets, characteristic curves, property-grid
    /// editors and the network explorer. The material repository given to the first Init call is shared by the component
    /// view model factory created here. The shared quick fixes come from CommonUI.RegisterQuickFixes.
    /// </summary>
    public class HeizungsUI : CommonUI
    {
        /// <summary>
        /// Held only as a marker that registration has run; nothing else reads it.
        /// </summary>
        private static HeizungsUI Singleton { get; set; }

        public static void Init(IMaterialRepository materialRepository)
        {
            // Later calls, even with another repository, keep the registrations and repository of
            // the first call.
            if (Singleton != null)
                return;

            Singleton = new HeizungsUI(materialRepository);
        }

        private HeizungsUI(IMaterialRepository materialRepository)
        {
            // Shared by the two collection factories below, so both build component rows the same
            // way.
            var bauteilViewModelFactory = new HeizungsTeilstreckenBauteilViewModelFactory(materialRepository);
            TeilstreckeErgebnisViewModelCollectionFactory.Register(new HeizungsTeilstreckeErgebnisViewModelCollectionFactory(bauteilViewModelFactory));
            FließwegViewModelCollectionFactory.Register(new HeizungsFließwegViewModelsFactory(bauteilViewModelFactory, materialRepository));

            // Heating sections (HeizungsTeilstrecke) and components find their editors by name.
            PropertyGridViewModelFactoryRegistration.Register(new[]
            {
                typeof(TeilstreckeEditorViewModel).Assembly, typeof(KvWertEditorFunctions).Assembly,
                typeof(HeizungsTeilstreckeEditorViewModel).Assembly
            });

            KennlinienFactoryFactory.Register(TryCreateFactory);
            // Follows the same pattern as TryCreateFactory: a heating dependency gets a heating
            // parameter factory, and any other gets null.
            KennlinienParameterFactoryFactory.Register(d => d is HeizungsKennlinienDependencies h ? new HeizungsKennlinienParameterFactory(h) : null);

            // Maps each heating view model type to its control through the matching template
            // selector. The flow path table collection gets the heating table, and the hydraulic
            // circuit and the terminal flow path each get a heating data sheet.
            TemplateSelector.MapTypeToControlUsingSelector<FließwegTabelleTemplateSelector, HeizungsFließwegTabelleControl>(typeof(HeizungsFließwegViewModelCollection));
            TemplateSelector.MapTypeToControlUsingSelector<FließwegDatenBlattTemplateSelector, HeizungsFließwegDatenBlattControl>(typeof(HydraulischerKreisViewModel));
            TemplateSelector.MapTypeToControlUsingSelector<FließwegDatenBlattTemplateSelector, EndständigerHeizungsFließwegDatenBlattControl>(typeof(EndständigerHeizungsFließwegViewModel));

            // Only heating section models get a heating explorer; the result is passed on only if
            // it is a heating design result, otherwise as null.
            NetworkExplorerViewModelFactory.Register((modell, ergebnis) => modell is HeizungsTeilstreckenModell heizungsModell
                ? new HeizungsNetworkExplorerViewModel(heizungsModell, ergebnis as IHeizungsAuslegungsErgebnis) : null);
            // Makes the explorer view model built above display with the heating explorer control.
            TemplateSelector.MapTypeToControlUsingSelector<NetworkExplorerTemplateSelector, HeizungsNetworkExplorerControl>(typeof(HeizungsNetworkExplorerViewModel));
        }

        /// <summary>
        /// Returns null for any other dependency type, so this callback only answers heating curve
        /// requests.
        /// </summary>
        private IKennlinienViewModelFactory TryCreateFactory(IKennlinienDependencies kennlinienDependencies)
        {
            // Each call creates a new factory for the given dependencies.
            if (kennlinienDependencies is HeizungsKennlinienDependencies heizungsKennlinienDependencies)
                return new HeizungsKennlinienViewModelFactory(heizungsKennlinienDependencies);

            return null;
        }
    }
}
