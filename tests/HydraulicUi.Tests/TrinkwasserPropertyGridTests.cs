/*
 * Builds editors for drinking-water components through the property-grid factory and edits them
 * the way the grid does, through TypeDescriptor properties looked up by name. Each test first
 * registers the assembly that holds the editors, so the factory can find the editor for a
 * component's type. The editor's dependencies come from Abhängigkeiten, and the repositories in it
 * return nothing. The asserts then read the component's own features to check what each edit
 * wrote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Xunit;

namespace HydraulicUi.Tests
{
    // The property grid of a drinking-water tap (single consumer): the factory finds its editor, a flow the user
    // enters is stored on the tap's connection features (a flow no higher than its product's), and the usage-type picker writes the chosen id.
    public class TrinkwasserPropertyGridTests
    {
        /// <summary>
        /// Returns null for every consumer variant, so the tap gets no norm flow or flow pressure
        /// from this repository.
        /// </summary>
        private sealed class KeineNormwerte : INormVolumenstromRepository
        {
            public VolumenstromUndFließdruck TryGetVolumenstromUndFließdruck(string verbraucherVariante) => null;
        }

        /// <summary>What the property grid hands to a consumer's editor; not used by these edits is passed empty.</summary>
        private sealed class Abhängigkeiten : IEditorViewModelDependencies
        {
            /// <summary>
            /// Only the first six dependencies have values. Those from NutzungsartDialog on have no
            /// initializer and stay null, and the editors built in these tests are still created
            /// with them null.
            /// </summary>
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new Produktdaten();
            [TalrovelPropertyGridDependency] public IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new KeineAktiveFolge();
            /// <summary>
            /// Two usage types. The first matches DefaultNutzungsart; the last, "Schule", is the
            /// one the tap test picks through GetAvailableItems().Last().
            /// </summary>
            [TalrovelPropertyGridDependency] public Func<ICollection<NutzungsartViewModel>> Nutzungsarten { get; } = () => new List<NutzungsartViewModel>
            {
                new LineareNutzungsartViewModel { NutzungsartId = "Wohngebäude" },
                new LineareNutzungsartViewModel { NutzungsartId = "Schule" },
            };
            [TalrovelPropertyGridDependency] public Func<string> DefaultNutzungsart { get; } = () => "Wohngebäude";
            [TalrovelPropertyGridDependency] public INormVolumenstromRepository Normwerte { get; } = new KeineNormwerte();
            /// <summary>
            /// Hands the editor the dimensioning options from the defaults, with no view model
            /// between.
            /// </summary>
            [TalrovelPropertyGridDependency] public Func<TrinkwasserDimensionierungsOptionen> Optionen => () => TrinkwasserOptionenDefaults.TrinkwasserDimensionierungsOptionen;
            [TalrovelPropertyGridDependency] public Func<IObservableRepositoryEditorDialog<NutzungsartViewModel>> NutzungsartDialog { get; }
            [TalrovelPropertyGridDependency] public Func<ICollection<NutzungseinheitViewModel>> Nutzungseinheiten { get; }
            [TalrovelPropertyGridDependency] public Func<IObservableRepositoryEditorDialog<NutzungseinheitViewModel>> NutzungseinheitDialog { get; }
            [TalrovelPropertyGridDependency] public Func<IGefiltertesPickerDataRepository> PickerDaten { get; }
            [TalrovelPropertyGridDependency] public Func<IDefaultValueProvider> Vorgabewerte { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Contracts.IMaterialRepository Material { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Model.IManufacturerRepository Hersteller { get; }
            [TalrovelPropertyGridDependency] public Func<BauteilProduktVorabZuweisungUndValidierungsRegel> VorabZuweisung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung.IProduktAuswahlService ProduktAuswahl { get; }
            [TalrovelPropertyGridDependency] public Action Zeichnungserfassung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Common.UiServices.ViewModels.IDialogViewer<BauteilIdEditorViewModel> BauteilIdDialog { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository Räume { get; }
            [TalrovelPropertyGridDependency] public Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> Teilstrecke { get; }
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; }
        }

        /// <summary>
        /// Lists no groups. For any id it still builds an empty group, so a lookup by id never
        /// returns null, and saving does nothing.
        /// </summary>
        private sealed class Gruppen : IProduktfolgenGruppenRepository
        {
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>
        /// No symbol has an active product series, so no product gets assigned through one.
        /// </summary>
        private sealed class KeineAktiveFolge : IReadOnlyAktiveProduktfolgenRepository
        {
            public string GetAktiveProduktFolgeId(string symbolId) => null;
        }

        /// <summary>
        /// Only the product-series group repository is set; each other repository is null.
        /// </summary>
        private sealed class Produktdaten : IProductData
        {
            public ITechnischeDatenRepository TechnischeDatenRepository => null;
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => null;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; } = new Gruppen();
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        [Fact]
        public void TheTapsEditorStoresItsHeightCapsTheFlowAndWritesTheChosenUsageType()
        {
            // A new tap whose connection features hold no values entered by a user yet.
            var zapfstelle = new EinzelVerbraucherPw();
            // Registering in each test lets any one of them run alone or in any order.
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(VerbraucherEditorViewModel).Assembly });
            // The factory chooses the editor by the component's type; the next line checks which
            // editor it chose.
            var editor = PropertyGridViewModelFactory.TryCreateEditorViewModel(zapfstelle, new Abhängigkeiten());
            Assert.Equal("EinzelVerbraucherPwEditorViewModel", editor.GetType().Name);
            // The grid reaches the editor's values only through these descriptors, so the test
            // uses them in the same way.
            var eigenschaften = TypeDescriptor.GetProperties(editor);

            // A fixed geodetic height is stored on the tap's connection features.
            eigenschaften["GeodätischeHöheInMeterCurrentValue"].SetValue(editor, (Länge?)Länge.FromCm(120));
            Assert.Equal(Länge.FromCm(120), zapfstelle.Merkmale.ZapfStelle.GeodätischeHöhe);

            // No manufacturer-neutral product is linked: an entered flow is capped at the product's flow (none: zero).
            Assert.Equal(Volumenstrom.Zero, eigenschaften["VolumenstromCurrentValue"].GetValue(editor));
            eigenschaften["VolumenstromCurrentValue"].SetValue(editor, (Volumenstrom?)Volumenstrom.FromLtrProMin(18));
            Assert.Equal(Volumenstrom.Zero, zapfstelle.Merkmale.ZapfStelle.Volumenstrom);
            // The value counts as entered by the user, although the cap changed what was stored.
            Assert.True((bool)eigenschaften["VolumenstromIsUserValue"].GetValue(editor));
            // Clearing the entry removes the stored flow rather than writing zero.
            eigenschaften["VolumenstromCurrentValue"].SetValue(editor, null);
            Assert.Null(zapfstelle.Merkmale.ZapfStelle.Volumenstrom);

            // The usage type shows the default until one is chosen.
            var nutzungsart = (PickerViewModel)eigenschaften["Nutzungsart"].GetValue(editor);
            Assert.Equal("Wohngebäude", ((AuswahlItem<NutzungsartViewModel>)nutzungsart.GetProperty()).Item.NutzungsartId);
            // The available items follow the order of the Nutzungsarten list, so the last one is
            // "Schule".
            nutzungsart.SetProperty(nutzungsart.GetAvailableItems().Last());
            Assert.Equal("Schule", zapfstelle.Merkmale.NutzungsartId);
            // After the choice the picker shows the chosen usage type instead of the default.
            Assert.Equal("Schule", ((AuswahlItem<NutzungsartViewModel>)nutzungsart.GetProperty()).Item.NutzungsartId);
        }

        [Fact]
        public void AShutOffValveGetsItsOwnEditorWithNoNominalSizeBeforeAProductIsDesigned()
        {
            var ventil = new Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile.AbsperrVentil();
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(VerbraucherEditorViewModel).Assembly });
            // Same registration and dependencies as for the tap, but a shut-off valve gets an
            // editor of its own.
            var editor = PropertyGridViewModelFactory.TryCreateEditorViewModel(ventil, new Abhängigkeiten());
            Assert.Equal("AbsperrVentilEditorViewModel", editor.GetType().Name);
            // The nominal size is read through the same descriptor lookup and is null, not zero.
            Assert.Null(TypeDescriptor.GetProperties(editor)["Nennweite"].GetValue(editor));
        }

        [Fact]
        public void AFlushValvesEditorWritesItsControlSettingsAndClearingThemGivesTheDefaults()
        {
            var ventil = new Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile.Spülventil();
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(VerbraucherEditorViewModel).Assembly });
            var editor = PropertyGridViewModelFactory.TryCreateEditorViewModel(ventil, new Abhängigkeiten());
            Assert.Equal("SpülventilEditorViewModel", editor.GetType().Name);
            var eigenschaften = TypeDescriptor.GetProperties(editor);

            // An explicit false is written straight into the valve's features.
            eigenschaften["IsRegelungHinzugefügtCurrentValue"].SetValue(editor, (bool?)false);
            Assert.False(ventil.Merkmale.IsRegelungHinzugefügt);
            // Clearing the entry writes the default, which the assert shows to be true.
            eigenschaften["IsRegelungHinzugefügtCurrentValue"].SetValue(editor, null);
            Assert.True(ventil.Merkmale.IsRegelungHinzugefügt);

            // A cleared control-type choice writes the valve's default control type.
            ventil.Merkmale.RegelungsTyp = "Master";
            var regelung = (PickerViewModel)eigenschaften["SpülRegelungsTyp"].GetValue(editor);
            Assert.True(regelung.GetIsUserValue());
            // A null choice resets the feature to "Slave" and the picker stops reporting a user
            // value.
            regelung.SetProperty(null);
            Assert.Equal("Slave", ventil.Merkmale.RegelungsTyp);
            Assert.False(regelung.GetIsUserValue());
        }
    }
}
