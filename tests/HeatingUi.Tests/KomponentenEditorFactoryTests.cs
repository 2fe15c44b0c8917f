/*
 * Tests that the property grid's editor factory, once registered with the heating editors'
 * assembly, creates the matching editor for a thermostatic valve block and for a flat station with
 * heating connection. Stubs supply product data with an empty product series group per id and no
 * active series. The dependency holder implements the editor dependency interface and is passed to
 * the factory together with the component. Entries made through each editor are then read back
 * from the component's features.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace HeatingUi.Tests
{
    // Heating component editors: the property grid's factory finds each for its component,
    // and an entry writes through to the component's features.
    public class KomponentenEditorFactoryTests
    {
        /// <summary>
        /// Each lookup yields a fresh empty group, so no id is unknown; saving does nothing.
        /// </summary>
        private sealed class Gruppen : IProduktfolgenGruppenRepository
        {
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>
        /// Only the group repository is non-null.
        /// </summary>
        private sealed class Produktdaten : IProductData
        {
            public ITechnischeDatenRepository TechnischeDatenRepository => null;
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => null;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; } = new Gruppen();
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        private sealed class KeineAktiveFolge : IReadOnlyAktiveProduktfolgenRepository
        {
            public string GetAktiveProduktFolgeId(string symbolId) => null;
        }

        /// <summary>
        /// Implements IEditorViewModelDependencies; properties without an initializer stay null.
        /// </summary>
        private sealed class Abhängigkeiten : IEditorViewModelDependencies
        {
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new Produktdaten();
            [TalrovelPropertyGridDependency] public IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new KeineAktiveFolge();
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Contracts.IMaterialRepository Material { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Model.IManufacturerRepository Hersteller { get; }
            [TalrovelPropertyGridDependency] public System.Func<BauteilProduktVorabZuweisungUndValidierungsRegel> VorabZuweisung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung.IProduktAuswahlService ProduktAuswahl { get; }
            [TalrovelPropertyGridDependency] public System.Action Zeichnungserfassung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Common.UiServices.ViewModels.IDialogViewer<BauteilIdEditorViewModel> BauteilIdDialog { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository Räume { get; }
            /// <summary>
            /// The section lookup answers null for every installed part instead of being null
            /// itself, so it can be invoked.
            /// </summary>
            [TalrovelPropertyGridDependency] public System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> Teilstrecke { get; } = _ => null;
            [TalrovelPropertyGridDependency] public System.Func<Talrovel.Core.Hydraulic.UI.Heizung.HeizungsHydraulischerAbgleichOptionenViewModel> Abgleich { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile.KvWertEditorFunctions KvWert { get; }
            [TalrovelPropertyGridDependency] public System.Func<Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable.TrinkwasserErwärmungsOptionen> TrinkwasserErwärmung { get; }
            [TalrovelPropertyGridDependency] public System.Func<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.IEndbauteil, IEnumerable<Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg>> Fließwege { get; }
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; }
        }

        [Fact]
        public void Valve_block_editor_stores_the_chosen_control_deviation_and_clears_the_head()
        {
            var block = new HahnBlockMitThermostatVentil();
            // A head series is fixed first so the test can see it cleared when the deviation
            // changes.
            block.Merkmale.RegelDifferenz = 1.0;
            block.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = "Kopf";
            // Registration scans the assembly holding the heating editors before the factory is
            // asked.
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(HahnBlockMitThermostatVentilEditorViewModel).Assembly });
            // The cast throws if an editor of another type comes back.
            var editor = (HahnBlockMitThermostatVentilEditorViewModel)PropertyGridViewModelFactory.TryCreateEditorViewModel(block, new Abhängigkeiten());

            // Choosing 2K through the picker stores 2.0, clears the fixed head series, and the
            // picker reads back 2K.
            editor.RegelDifferenzPicker.SetProperty("2K");
            Assert.Equal(2.0, block.Merkmale.RegelDifferenz);
            Assert.Null(block.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
            Assert.Equal("2K", editor.RegelDifferenzPicker.GetProperty());
        }

        [Fact]
        public void Flat_station_with_heating_connection_gets_its_editor_and_stores_the_heating_power()
        {
            var station = new Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation.WohnungsÜbergabeStationHeizungMitHeizungsAnbindung();
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(HahnBlockMitThermostatVentilEditorViewModel).Assembly });
            var editor = (WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel)PropertyGridViewModelFactory.TryCreateEditorViewModel(station, new Abhängigkeiten());

            // A new station has no user heating power.
            Assert.False(editor.HeizLeistungInWattIsUserValue);
            // 8 kW entered in the editor lands in the station's features and counts as a user
            // value.
            editor.HeizLeistungInWattCurrentValue = Talrovel.Common.Domaintypes.Leistung.FromKW(8);
            Assert.Equal(Talrovel.Common.Domaintypes.Leistung.FromKW(8), station.Merkmale.HeizLeistung);
            Assert.True(editor.HeizLeistungInWattIsUserValue);
        }
    }
}
