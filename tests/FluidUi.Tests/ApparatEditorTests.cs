/*
 * Tests that an apparatus property-grid editor shows the maximum pressure loss from the options
 * until the user sets one on the model. A derived editor supplies 200 hPa as the options' value.
 * Small stubs give it an empty product-series group repository and no active series. The mapper
 * copies the attributed dependency properties onto the editor before the model is assigned, and
 * that order is kept here.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace FluidUi.Tests
{
    public class ApparatEditorTests
    {
        // An apparatus editor as the trades derive it: the options give the maximum pressure loss.
        private sealed class ApparatEditor : ApparatBasisEditorViewModel
        {
            /// <summary>
            /// This 200 hPa is what the editor shows whenever the model holds no user value, and
            /// the assertions compare against it.
            /// </summary>
            protected override DruckVerlust MaxDruckVerlustAusOptionen => DruckVerlust.FromHPa(200);
        }

        /// <summary>
        /// Every id yields a new group with an empty series list, the group list itself is empty,
        /// and saving discards the group.
        /// </summary>
        private sealed class Gruppen : IProduktfolgenGruppenRepository
        {
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>
        /// Only the group repository is non-null; every other member of the product data returns
        /// null.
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
            /// <summary>
            /// Null for every symbol means no product series is active for any component.
            /// </summary>
            public string GetAktiveProduktFolgeId(string symbolId) => null;
        }

        /// <summary>What the property grid hands to its editors; services this job doesn't reach stay empty.</summary>
        private sealed class Abhängigkeiten
        {
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new Produktdaten();
            [TalrovelPropertyGridDependency] public IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new KeineAktiveFolge();
            /// <summary>
            /// The properties from here on have no initializer, so they stay null.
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
        public void Apparatus_editor_shows_the_option_maximum_until_the_user_fixes_one()
        {
            var zähler = new HeizungsWärmeMengenZähler();
            var vm = new ApparatEditor();
            // Copies the values of the properties marked with the dependency attribute from the
            // holder onto the editor; the model is assigned only afterwards.
            PropertyGridDependenciesMapper.CopyPropertyGridDependencyProperties(new Abhängigkeiten(), vm);
            vm.Model = zähler;

            // With nothing stored on the meter, the current value comes from the override and is
            // not flagged as a user value; the nominal size is still null.
            Assert.Equal(DruckVerlust.FromHPa(200), vm.MaximalerDruckverlustCurrentValue);
            Assert.False(vm.MaximalerDruckverlustIsUserValue);
            Assert.Null(vm.Nennweite);

            // Setting 150 hPa through the editor writes it into the meter's fixed maximum, which
            // in turn flips the user-value flag.
            vm.MaximalerDruckverlustCurrentValue = DruckVerlust.FromHPa(150);
            Assert.Equal(DruckVerlust.FromHPa(150), zähler.Merkmale.FestgelegterMaxDruckverlust);
            Assert.True(vm.MaximalerDruckverlustIsUserValue);

            // Clearing the user value falls back to the options.
            vm.MaximalerDruckverlustCurrentValue = null;
            // The 200 hPa seen again comes from the override, not from the model.
            Assert.Equal(DruckVerlust.FromHPa(200), vm.MaximalerDruckverlustCurrentValue);
            Assert.False(vm.MaximalerDruckverlustIsUserValue);
        }
    }
}
