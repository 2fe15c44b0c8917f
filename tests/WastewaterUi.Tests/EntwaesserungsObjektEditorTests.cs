/*
 * Checks that the property-grid factory builds an editor for a drainage object from a bag of
 * dependencies, after the wastewater UI assembly is registered. It also checks that the editor's
 * flow-calculation picker carries values into the object's features. The test reads the picker
 * through TypeDescriptor by property name. It sets one enum entry, then null, and checks both the
 * features and the picker's user-value flag. The dependency bag reuses the product-data and
 * active-series stubs nested in the grease-separator tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Products;
using Xunit;

namespace WastewaterUi.Tests
{
    // The property grid of a drainage object: the factory finds its editor, and the enum picker of
    // the flow calculation writes the chosen kind into the object's features.
    public class EntwaesserungsObjektEditorTests
    {
        /// <summary>
        /// Dependency bag handed to the factory; every property carries the grid-dependency
        /// attribute, and only the first four get values, from the default options and from test
        /// stubs.
        /// </summary>
        private sealed class Abhängigkeiten : IEditorViewModelDependencies
        {
            /// <summary>
            /// Each call returns a new list copied from the default options, so adding or removing
            /// entries leaves the defaults' own collection as it was.
            /// </summary>
            [TalrovelPropertyGridDependency] public Func<ICollection<GleichzeitigkeitOptionen>> Gleichzeitigkeiten { get; } =
                () => AbwasserOptionenDefaults.Defaults.DimensioningOptions.Gleichzeitigkeiten.ToList();
            [TalrovelPropertyGridDependency] public Func<AbwasserOptionen> Optionen { get; } = () => AbwasserOptionenDefaults.Defaults;
            /// <summary>
            /// Grease-separator stub whose only non-null member is a product-series group
            /// repository that holds no groups.
            /// </summary>
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new FettAbscheiderEditorTests.Produktdaten();
            /// <summary>
            /// Stub that answers null for every symbol id, so no product series counts as active.
            /// </summary>
            [TalrovelPropertyGridDependency] public Talrovel.Core.Produktfolgen.Contracts.IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new FettAbscheiderEditorTests.KeineAktiveFolge();

            // Not used by these edits: passed empty, as the grid's own dependencies allow.
            [TalrovelPropertyGridDependency] public Func<IGefiltertesPickerDataRepository> PickerDaten { get; }
            [TalrovelPropertyGridDependency] public Func<Talrovel.Common.Data.IDefaultValueProvider> Vorgaben { get; }
            [TalrovelPropertyGridDependency] public Action Zeichnungserfassung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Contracts.IMaterialRepository Material { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Material.Model.IManufacturerRepository Hersteller { get; }
            [TalrovelPropertyGridDependency] public Func<BauteilProduktVorabZuweisungUndValidierungsRegel> VorabZuweisung { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung.IProduktAuswahlService ProduktAuswahl { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Common.UiServices.ViewModels.IDialogViewer<BauteilIdEditorViewModel> BauteilIdDialog { get; }
            [TalrovelPropertyGridDependency] public Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository Räume { get; }
            [TalrovelPropertyGridDependency] public Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> Teilstrecke { get; }
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; }
        }

        [Fact]
        public void TheFlowCalculationPickerWritesTheChosenKind()
        {
            var objekt = new EntwässerungsObjekt();
            // The wastewater UI assembly is found through one of its types and registered before
            // the factory is asked for an editor.
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckeOptionenViewModel).Assembly });
            // The editor is chosen from the drainage object passed in; the next line checks only
            // the editor type's name as a string.
            var editor = PropertyGridViewModelFactory.TryCreateEditorViewModel(objekt, new Abhängigkeiten());
            Assert.Equal("EntwässerungsObjektEditorViewModel", editor.GetType().Name);

            // The picker is reached through the component model's property descriptors, as a
            // property grid reaches it, so the string must match the editor's property name.
            var berechnung = (PickerViewModel)TypeDescriptor.GetProperties(editor)["Abflussberechnung"].GetValue(editor);
            // A new object starts at Normal; the picker's current item wraps the nullable enum in
            // a localized object whose Key holds the value.
            Assert.Equal(AbflussBerechnungsTyp.Normal, ((LocalizedObject<AbflussBerechnungsTyp?>)berechnung.GetProperty()).Key);
            // Before any edit the value counts as a default, not a user value, while editing is
            // still allowed.
            Assert.False(berechnung.GetIsUserValue());
            Assert.True(berechnung.GetIsEditingEnabled());

            // The continuous-discharge entry is taken by key from the offered items; Single throws
            // if the list lacks it or holds it more than once.
            var dauer = berechnung.GetAvailableItems().Cast<LocalizedObject<AbflussBerechnungsTyp?>>()
                .Single(e => e.Key == AbflussBerechnungsTyp.Dauereinleitung);
            // Setting an item writes its key into the object's features and marks the value as
            // user-set.
            berechnung.SetProperty(dauer);
            Assert.Equal(AbflussBerechnungsTyp.Dauereinleitung, objekt.Merkmale.GetAbflussBerechnungsTyp());
            Assert.True(berechnung.GetIsUserValue());

            // Null clears the choice: the stored property becomes null, while the features' getter
            // still resolves to Normal, so the raw property and the resolved value differ.
            berechnung.SetProperty(null);
            Assert.Null(objekt.Merkmale.DurchflussBerechnungsTyp);
            Assert.Equal(AbflussBerechnungsTyp.Normal, objekt.Merkmale.GetAbflussBerechnungsTyp());
        }
    }
}
