/*
 * Tests two heating component editors of the property grid: the hydraulic separator and the
 * flow-through buffer tank. Stub product data return an empty product series group for any id and
 * report no active series. A holder marks each property with the grid dependency attribute so the
 * mapper copies them into an editor before its Model is set. The tests show the separator editor
 * clamping a user return temperature into a range, and both editors falling back to their default
 * once a user value is cleared to null.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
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
    public class HydraulischeWeicheEditorTests
    {
        /// <summary>
        /// Returns a new empty group for every id, the try variant included, so no lookup fails;
        /// saving does nothing.
        /// </summary>
        private sealed class Gruppen : IProduktfolgenGruppenRepository
        {
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>
        /// Only the group repository is set; the other repositories are null.
        /// </summary>
        private sealed class Produktdaten : IProductData
        {
            public ITechnischeDatenRepository TechnischeDatenRepository => null;
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => null;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; } = new Gruppen();
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        /// <summary>
        /// Answers null for every symbol, so no product series counts as active.
        /// </summary>
        private sealed class KeineAktiveFolge : IReadOnlyAktiveProduktfolgenRepository
        {
            public string GetAktiveProduktFolgeId(string symbolId) => null;
        }

        /// <summary>What the property grid hands to its editors; services a job here doesn't reach stay empty.</summary>
        private sealed class Abhängigkeiten
        {
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new Produktdaten();
            [TalrovelPropertyGridDependency] public IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new KeineAktiveFolge();
            /// <summary>
            /// Properties without an initializer stay null.
            /// </summary>
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Contracts.IMaterialRepository Material { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Model.IManufacturerRepository Hersteller { get; }
            [TalrovelPropertyGridDependency] public System.Func<BauteilProduktVorabZuweisungUndValidierungsRegel> VorabZuweisung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung.IProduktAuswahlService ProduktAuswahl { get; }
            [TalrovelPropertyGridDependency] public System.Action Zeichnungserfassung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Common.UiServices.ViewModels.IDialogViewer<BauteilIdEditorViewModel> BauteilIdDialog { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository Räume { get; }
            [TalrovelPropertyGridDependency] public System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> Teilstrecke { get; }
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; }
        }

        [Fact]
        public void Separator_editor_shows_the_component_and_keeps_the_return_temperature_in_range()
        {
            var weiche = new HeizungsHydraulischeWeiche();
            var vm = new HydraulischeWeicheEditorViewModel();
            // Dependencies are copied into the editor before Model is set.
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(new Abhängigkeiten(), vm);
            vm.Model = weiche;

            // No product yet: the product data stay empty, and no user return temperature is set.
            Assert.Null(vm.KvWert);
            Assert.Null(vm.Nennweite);
            Assert.False(vm.RücklauftemperaturIsUserValue);

            // 400 °C is above the upper bound, so the separator stores 350 °C and the value counts
            // as a user entry.
            vm.RücklauftemperaturCurrentValue = Temperatur.FromGradC(400);
            Assert.Equal(Temperatur.FromGradC(350), weiche.Merkmale.FestgelegteRücklaufTemperatur);
            Assert.True(vm.RücklauftemperaturIsUserValue);

            // -5 °C is below the lower bound and reads back as 0 °C.
            vm.RücklauftemperaturCurrentValue = Temperatur.FromGradC(-5);
            Assert.Equal(Temperatur.FromGradC(0), vm.RücklauftemperaturCurrentValue);

            vm.RücklauftemperaturCurrentValue = Temperatur.FromGradC(55);
            // A value between 0 and 350 °C is stored unchanged.
            Assert.Equal(Temperatur.FromGradC(55), weiche.Merkmale.FestgelegteRücklaufTemperatur);

            // Null clears the user value instead of storing a temperature.
            vm.RücklauftemperaturCurrentValue = null;
            Assert.False(vm.RücklauftemperaturIsUserValue);
        }

        [Fact]
        public void Buffer_tank_editor_shows_the_default_bridging_time_until_the_user_sets_values()
        {
            var speicher = new HeizungsPufferspeicherDurchflossen();
            var vm = new HeizungsPufferspeicherDurchflossenEditorViewModel();
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(new Abhängigkeiten(), vm);
            vm.Model = speicher;

            // With no user entry the editor shows a bridging time of 120 minutes.
            Assert.Equal(120, vm.ÜberbrückungsZeitInMinCurrentValue);
            Assert.False(vm.ÜberbrückungsZeitInMinIsUserValue);
            Assert.False(vm.NachladeLeistungInWattIsUserValue);

            // The editor shows back the bridging time and recharge power just set.
            vm.ÜberbrückungsZeitInMinCurrentValue = 45;
            vm.NachladeLeistungInWattCurrentValue = Talrovel.Common.Domaintypes.Leistung.FromKW(12);
            Assert.Equal(45, vm.ÜberbrückungsZeitInMinCurrentValue);
            Assert.True(vm.ÜberbrückungsZeitInMinIsUserValue);
            Assert.Equal(Talrovel.Common.Domaintypes.Leistung.FromKW(12), vm.NachladeLeistungInWattCurrentValue);

            // Clearing to null returns to the 120-minute default and drops the user flag.
            vm.ÜberbrückungsZeitInMinCurrentValue = null;
            Assert.Equal(120, vm.ÜberbrückungsZeitInMinCurrentValue);
            Assert.False(vm.ÜberbrückungsZeitInMinIsUserValue);
        }
    }
}
