/*
 * Checks that the property grid factory builds the editor for a rainwater retention basin and that
 * edits written through the editor's property descriptors reach the basin's features, clamped
 * where they are out of range. Every test gets its editor from the Editor helper. That helper
 * registers the wastewater UI assembly before each request, so no test relies on another having
 * run first. The dependencies object carries the drawing-capture action that the editor calls. The
 * last test shows that a dependencies type without that member is refused with an
 * InvalidOperationException that names it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Xunit;

namespace WastewaterUi.Tests
{
    // The property grid of a rainwater retention basin: the wastewater view model assembly is
    // registered with the grid's factory as the wastewater UI does, the factory finds the editor by
    // the component's type name, and the editor clamps what the user types.
    public class RegenrueckhalteraumEditorTests
    {
        /// <summary>
        /// Dependencies handed to the factory, each member marked with
        /// TalrovelPropertyGridDependency; only ZeichnungsErfassungsAnforderung is set by these
        /// tests.
        /// </summary>
        private sealed class Abhängigkeiten : IEditorViewModelDependencies
        {
            /// <summary>
            /// Action the editor runs after edits; after the four writes of the first test it has
            /// run exactly once.
            /// </summary>
            [TalrovelPropertyGridDependency] public Action ZeichnungsErfassungsAnforderung { get; set; }

            // Not used by these edits: passed empty, as the grid's own dependencies allow.
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; set; }
            [TalrovelPropertyGridDependency] public Func<Einbauteil, Teilstrecke> TryGetTeilstreckeVonEinbauteil { get; set; }
            [TalrovelPropertyGridDependency] public IDialogViewer<BauteilIdEditorViewModel> BauteilIdEditorViewer { get; set; }
            [TalrovelPropertyGridDependency] public IRaumRepository RaumRepository { get; set; }
        }

        /// <summary>
        /// Registers the wastewater view model assembly and then asks the factory for the editor of
        /// the given basin; the result is the common editor base type.
        /// </summary>
        private static BasisPropertyEditorViewModel Editor(Regenrückhalteraum raum, IEditorViewModelDependencies abhängigkeiten)
        {
            // The type named here serves only to locate the wastewater UI assembly, and
            // registering that assembly is what lets the factory find the basin's editor class.
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckeOptionenViewModel).Assembly });
            return PropertyGridViewModelFactory.TryCreateEditorViewModel(raum, abhängigkeiten);
        }

        [Fact]
        public void TheFactoryFindsTheEditorAndItClampsTheInput()
        {
            var raum = new Regenrückhalteraum();
            int zeichnen = 0;
            // The counter records how often the editor requests a drawing capture.
            var editor = Editor(raum, new Abhängigkeiten { ZeichnungsErfassungsAnforderung = () => zeichnen++ });

            // The factory picks the editor by the component's type, so the concrete class is
            // checked by name.
            Assert.Equal("RegenrückhalteraumEditorViewModel", editor.GetType().Name);

            // The grid writes the cells through the editor's property descriptors.
            var eigenschaften = TypeDescriptor.GetProperties(editor);
            // Three of the four values are out of range on purpose; only the cover height of 1.2 m
            // is expected to pass unchanged.
            eigenschaften["Drosselabfluss"].SetValue(editor, (Volumenstrom?)Volumenstrom.FromLtrProSek(0.02));
            eigenschaften["RegenrückhalteraumInKubikmeter"].SetValue(editor, (Volumen?)Volumen.FromM3(250000));
            eigenschaften["ZuschlagsfaktorCurrentValue"].SetValue(editor, (double?)0.8);
            eigenschaften["Deckelhöhe"].SetValue(editor, (Länge?)Länge.FromMeter(1.2));

            // 0.02 l/s was raised to 0.1 l/s.
            Assert.Equal(0.1, raum.Merkmale.Drosselabfluss.Value.InLtrProSek, 6);
            // 250000 m³ was lowered to 100000 m³.
            Assert.Equal(100000, raum.Merkmale.Regenrückhalteraum.Value.InM3, 6);
            // The factor 0.8 was raised to 1.0.
            Assert.Equal(1.0, raum.Merkmale.Zuschlagsfaktor, 6);
            Assert.Equal(1.2, raum.Merkmale.Deckelhöhe.Value.InMeter, 6);
            // Four writes led to a single capture request.
            Assert.Equal(1, zeichnen);
        }

        [Fact]
        public void AnEmptyFactorFallsBackToTheDefaultAndValuesInRangeStay()
        {
            var raum = new Regenrückhalteraum();
            var editor = Editor(raum, new Abhängigkeiten { ZeichnungsErfassungsAnforderung = () => { } });
            var eigenschaften = TypeDescriptor.GetProperties(editor);

            // Typing 3.0 turns the factor into a user value.
            eigenschaften["ZuschlagsfaktorCurrentValue"].SetValue(editor, (double?)3.0);
            Assert.True((bool)eigenschaften["ZuschlagsfaktorIsUserValue"].GetValue(editor));
            // Null is the emptied cell; it clears the user value, and the factor falls back to its
            // default of 1.15.
            eigenschaften["ZuschlagsfaktorCurrentValue"].SetValue(editor, null);
            // 12 l/s is expected to be stored as typed, unlike the 0.02 l/s of the first test.
            eigenschaften["Drosselabfluss"].SetValue(editor, (Volumenstrom?)Volumenstrom.FromLtrProSek(12));

            Assert.Equal(1.15, raum.Merkmale.Zuschlagsfaktor, 6);
            Assert.False((bool)eigenschaften["ZuschlagsfaktorIsUserValue"].GetValue(editor));
            Assert.Equal(12, raum.Merkmale.Drosselabfluss.Value.InLtrProSek, 6);
        }

        [Fact]
        public void AnEditorWhoseDependenciesAreNotHandedInIsRefused()
        {
            // The factory checks the dependencies before it hands out the editor, and its message
            // names the missing member.
            var fehler = Assert.Throws<InvalidOperationException>(() => Editor(new Regenrückhalteraum(), new OhneZeichnung()));

            Assert.Contains("ZeichnungsErfassungsAnforderung", fehler.Message);
        }

        /// <summary>
        /// Offers only the refresh controller, so the editor's drawing-capture dependency cannot be
        /// met.
        /// </summary>
        private sealed class OhneZeichnung : IEditorViewModelDependencies
        {
            [TalrovelPropertyGridDependency] public IPropertyGridRefreshController RefreshController { get; set; }
        }
    }
}
