/*
 * Wires a thermo station editor to dependency fakes through the property-grid dependency mapper,
 * then checks how the outlet temperature falls back to the options and how an entry writes through
 * to the station. The fakes give an empty product-series group for any id and no active series for
 * any symbol, so the product side plays no part and only the options' default decides what is
 * shown. Setting the outlet temperature back to null shows the default again.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace HydraulicUi.Tests
{
    // The property grid of a drinking-water component (the thermo station): a value the user leaves empty shows
    // the drinking-water options' default, an entry is stored on the component's features and is what the
    // calculation then reads.
    public class ThermoStationEditorTests
    {
        /// <summary>
        /// Returns a new empty group for any id instead of failing, and saving does nothing.
        /// </summary>
        private sealed class Gruppen : IProduktfolgenGruppenRepository
        {
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>
        /// Only the product-series group repository is offered; every other repository is null.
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
        /// No symbol has an active series.
        /// </summary>
        private sealed class KeineAktiveFolge : IReadOnlyAktiveProduktfolgenRepository
        {
            public string GetAktiveProduktFolgeId(string symbolId) => null;
        }

        /// <summary>What the property grid hands to its editors; the options are the drinking-water defaults.</summary>
        private sealed class Abhängigkeiten
        {
            /// <summary>
            /// Each property with this attribute is copied onto the editor by the mapper; those
            /// left unset copy as null.
            /// </summary>
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new Produktdaten();
            [TalrovelPropertyGridDependency] public IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new KeineAktiveFolge();
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Contracts.IMaterialRepository Material { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Model.IManufacturerRepository Hersteller { get; }
            [TalrovelPropertyGridDependency] public System.Func<BauteilProduktVorabZuweisungUndValidierungsRegel> VorabZuweisung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung.IProduktAuswahlService ProduktAuswahl { get; }
            [TalrovelPropertyGridDependency] public System.Action Zeichnungserfassung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Common.UiServices.ViewModels.IDialogViewer<BauteilIdEditorViewModel> BauteilIdDialog { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository Räume { get; }
            [TalrovelPropertyGridDependency] public System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> Teilstrecke { get; }
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; }
            /// <summary>
            /// The options come from the code defaults, so the expected default outlet temperature
            /// is fixed.
            /// </summary>
            [TalrovelPropertyGridDependency] public System.Func<TrinkwasserDimensionierungsOptionen> Optionen => () => TrinkwasserOptionenDefaults.TrinkwasserDimensionierungsOptionen;
        }

        [Fact]
        public void ThermoStationShowsTheOptionsOutletTemperatureUntilTheUserEntersOne()
        {
            var station = new ThermoStation();
            var vm = new ThermoStationEditorViewModel();
            // Dependencies are copied onto the editor first, and the station is assigned only
            // afterwards.
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(new Abhängigkeiten(), vm);
            vm.Model = station;

            var vorgabe = Temperatur.FromGradC(60); // the hot-water outlet default of the options
            Assert.Equal(vorgabe, vm.AusgangsTemperaturCurrentValue);
            // Nothing was entered, so the shown value counts as the default.
            Assert.False(vm.AusgangsTemperaturIsUserValue);

            // An entry of 58 °C is stored as the station's supply temperature in its features.
            vm.AusgangsTemperaturCurrentValue = Temperatur.FromGradC(58);
            // Clearing the overflow-valve flag stores false on the features, not null.
            vm.HatÜberströmventilCurrentValue = null;
            Assert.Equal(Temperatur.FromGradC(58), station.Merkmale.VorlaufTemperatur);
            // Once entered, the value counts as the user's.
            Assert.True(vm.AusgangsTemperaturIsUserValue);
            Assert.False(station.Merkmale.HatÜberströmventil);

            // Clearing the entry shows the options' 60 °C again.
            vm.AusgangsTemperaturCurrentValue = null;
            Assert.Equal(vorgabe, vm.AusgangsTemperaturCurrentValue);
        }
    }
}
