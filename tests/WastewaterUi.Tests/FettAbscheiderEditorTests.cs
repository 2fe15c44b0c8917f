/*
 * Checks that the grid factory builds a grease-separator editor whose pickers take their entries
 * from a picker repository by type id. The pickers write the chosen key into the separator's
 * features and fall back to the first key when cleared. Hours per day are capped. Nested stubs
 * stand in for product data, the product-series group repository and the active-series lookup.
 * They are internal, and the drainage-object tests reuse them. The picker stub answers every type
 * id with keys 1.0 and 1.5 and builds each display name from the type id, so the assertions can
 * see which type id each picker asked for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace WastewaterUi.Tests
{
    // The property grid of a grease separator: the factory finds its editor, the pickers offer the
    // difficulty factors under their picker type ids and write the chosen key into the separator.
    public class FettAbscheiderEditorTests
    {
        /// <summary>
        /// Group repository with no groups; a lookup by any id still succeeds, returning a new
        /// empty group under that id, and saving does nothing.
        /// </summary>
        internal sealed class Gruppen : IProduktfolgenGruppenRepository
        {
            public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => new ProduktfolgenGruppe[0];
            public ProduktfolgenGruppe GetProduktfolgenGruppe(string id) => new ProduktfolgenGruppe(id, new List<Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge>());
            /// <summary>
            /// Forwards to the getter, so this lookup never yields null here.
            /// </summary>
            public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string id) => GetProduktfolgenGruppe(id);
            public void SaveProduktfolgenGruppe(ProduktfolgenGruppe gruppe) { }
        }

        /// <summary>
        /// Product data stub: only the group repository is set; every other member returns null.
        /// </summary>
        internal sealed class Produktdaten : IProductData
        {
            public ITechnischeDatenRepository TechnischeDatenRepository => null;
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => null;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; } = new Gruppen();
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        internal sealed class KeineAktiveFolge : IReadOnlyAktiveProduktfolgenRepository
        {
            /// <summary>
            /// Null for every symbol id: no product series is active.
            /// </summary>
            public string GetAktiveProduktFolgeId(string symbolId) => null;
        }

        /// <summary>
        /// Minimal picker record; the repository stub fills only Key and DisplayName, leaving
        /// manufacturer, derivative and description null.
        /// </summary>
        private sealed class Eintrag : IPickerRecord
        {
            public string HerstellerId { get; set; }
            public string Derivate { get; set; }
            public string Key { get; set; }
            public string DisplayName { get; set; }
            public string Description { get; set; }
        }

        // The picker data as the program's picker file holds it: records by type id.
        private sealed class Vorgaben : IGefiltertesPickerDataRepository
        {
            /// <summary>
            /// Every type id gets the same two keys in this order, with the type id, a space and
            /// the key as display name. For example, "ErschwernisFaktorDichteFd" yields
            /// "ErschwernisFaktorDichteFd 1.0" first, which the first picker assertion reads back.
            /// </summary>
            public IEnumerable<IPickerRecord> GetAvailableValues(string typeId) => new[] { "1.0", "1.5" }
                .Select(k => new Eintrag { Key = k, DisplayName = typeId + " " + k });
        }

        /// <summary>
        /// Dependency bag for the separator editor; unlike the drainage-object bag it supplies
        /// picker data and a drawing-capture action, and it has no option providers.
        /// </summary>
        private sealed class Abhängigkeiten : IEditorViewModelDependencies
        {
            [TalrovelPropertyGridDependency] public IProductData ProductData { get; } = new Produktdaten();
            [TalrovelPropertyGridDependency] public IReadOnlyAktiveProduktfolgenRepository Aktive { get; } = new KeineAktiveFolge();
            /// <summary>
            /// A new repository on each call; the stub keeps no state, so each one gives the same
            /// records.
            /// </summary>
            [TalrovelPropertyGridDependency] public Func<IGefiltertesPickerDataRepository> PickerDaten { get; } = () => new Vorgaben();
            /// <summary>
            /// Empty action, so a call into drawing capture has no effect.
            /// </summary>
            [TalrovelPropertyGridDependency] public Action Zeichnungserfassung { get; } = () => { };

            // Not used by these edits: passed empty, as the grid's own dependencies allow.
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
        public void ThePickersWriteTheChosenFactorAndTheHoursStayWithinADay()
        {
            var abscheider = new FettAbscheider();
            // Registers the wastewater UI assembly, found through one of its types, before the
            // factory is asked for an editor.
            PropertyGridViewModelFactoryRegistration.Register(new[] { typeof(Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckeOptionenViewModel).Assembly });
            var editor = PropertyGridViewModelFactory.TryCreateEditorViewModel(abscheider, new Abhängigkeiten());
            Assert.Equal("FettAbscheiderEditorViewModel", editor.GetType().Name);
            var eigenschaften = TypeDescriptor.GetProperties(editor);

            // Density-factor picker; its property name is also the type id passed to the picker
            // data, as the display name checked next shows.
            var dichte = (PickerViewModel)eigenschaften["ErschwernisFaktorDichteFd"].GetValue(editor);
            // With nothing chosen the picker shows the first record, key 1.0, and the value is not
            // marked as set by the user.
            Assert.Equal("ErschwernisFaktorDichteFd 1.0", ((IPickerRecord)dichte.GetProperty()).DisplayName);
            Assert.False(dichte.GetIsUserValue());
            // Last() is the record with key 1.5; its key, not its display name, is what lands on
            // the features.
            dichte.SetProperty(dichte.GetAvailableItems().Last());
            Assert.Equal("1.5", abscheider.Merkmale.ErschwernisFaktorDichteFdId);
            Assert.True(dichte.GetIsUserValue());
            // Clearing with null does not leave the id empty: it returns to the first key, 1.0.
            dichte.SetProperty(null);
            Assert.Equal("1.0", abscheider.Merkmale.ErschwernisFaktorDichteFdId);

            var küche = (PickerViewModel)eigenschaften["KüchenArt"].GetValue(editor);
            // The kitchen-kind picker takes the same path: the last record stores 1.5 under the
            // kitchen-kind id.
            küche.SetProperty(küche.GetAvailableItems().Last());
            Assert.Equal("1.5", abscheider.Merkmale.KüchenArtId);

            // Writes 30 hours through the descriptor of the editor's current-value property; the
            // separator keeps 24, so a value above one day is capped at 24.
            eigenschaften["BetriebsstundenProTagCurrentValue"].SetValue(editor, (double?)30);
            Assert.Equal(24, abscheider.Merkmale.BetriebsstundenProTag);
        }
    }
}
