/*
 * Exercises the usage-unit and usage-type editor view models only through their commands and
 * selection, with a dialog fake that fills in and confirms whatever view model it is shown and an
 * in-memory document keyed by type. Each editing test builds the editor over a plain list, runs a
 * "new" command, checks that the list is still untouched, then runs OK and checks what landed in
 * it. The third test sets the selection to null and checks that it stays null rather than falling
 * back to an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.ViewModels;
using Xunit;

namespace HydraulicUi.Tests
{
    /// <summary>
    /// The usage-unit and usage-type editors the drinking-water property grid opens: what is added in them
    /// reaches the document's options only on OK, and the grids are told to refresh.
    /// </summary>
    public class NutzungsEditorenTests
    {
        /// <summary>The user confirms the dialog after <paramref name="eingabe"/> filled it in.</summary>
        private sealed class Dialog<T> : IDialogViewer<T> where T : TalrovelDialogViewModel
        {
            /// <summary>
            /// Stands in for the user's input; it is applied to the view model the editor hands
            /// over.
            /// </summary>
            private readonly Action<T> _eingabe;
            public Dialog(Action<T> eingabe) { _eingabe = eingabe; }
            /// <summary>
            /// Stays null until ShowDialog(T) runs; it is set before the input is applied, so a
            /// test can inspect the exact instance the editor created.
            /// </summary>
            public T ViewModel { get; private set; }
            /// <summary>
            /// The overload without a view model reports confirmation without applying any input.
            /// </summary>
            public bool ShowDialog() => true;
            public bool ShowDialog(T viewModel) { ViewModel = viewModel; _eingabe(viewModel); return true; }
        }

        /// <summary>
        /// Holds at most one object per runtime type; the id and typesToSerialize arguments are
        /// ignored.
        /// </summary>
        private sealed class Dokument : IDocumentDataRepository
        {
            private readonly Dictionary<Type, object> _objekte = new Dictionary<Type, object>();
            /// <summary>
            /// Keyed by GetType(), so a second object of the same type replaces the first and a
            /// subclass is stored under its own type, not the requested one.
            /// </summary>
            public void SaveObject(object objectToSave, string id = null, Type[] typesToSerialize = null) => _objekte[objectToSave.GetType()] = objectToSave;
            /// <summary>
            /// When nothing of exactly type T was saved, a fresh T is returned but not stored, so
            /// two such loads give two different instances.
            /// </summary>
            public T LoadObject<T>(string id = null, Type[] typesToSerialize = null) where T : class, new()
                => _objekte.TryGetValue(typeof(T), out var o) ? (T)o : new T();
        }

        [Fact]
        public void A_new_usage_unit_gets_the_first_free_name_and_reaches_the_document_on_ok()
        {
            // NE1 already takes the first name, so the first free one is expected to be NE2.
            var nutzungseinheiten = new List<NutzungseinheitViewModel> { new NutzungseinheitViewModel("NE1") { MaxAnzahlVerbraucher = 2 } };
            var optionenGeändert = false;
            var gemeldet = new List<BauteilePropertyGridEditedEventArgs>();
            // The lambdas only record that the options-changed callback ran and which event
            // arguments were reported; the component source is empty.
            var editor = new NutzungseinheitenEditorViewModel(nutzungseinheiten,
                () => new Dialog<NeueNutzungseinheitDialogViewModel>(vm => vm.MaxAnzahlVerbraucher = 5),
                () => new IRohrnetzBauteil[0], () => optionenGeändert = true, (s, a) => gemeldet.Add(a)) { CloseAction = () => { } };

            // The dialog fake sets 5 consumers and confirms, which is what the assertion on the
            // second unit checks after OK.
            editor.NewCommand.Execute(null);

            Assert.Equal("NE2", editor.SelectedItem.NutzungseinheitId);
            // The new unit exists only inside the editor until OK.
            Assert.Single(nutzungseinheiten);
            editor.OkCommand.Execute(null);
            Assert.Equal(new[] { "NE1", "NE2" }, nutzungseinheiten.Select(n => n.NutzungseinheitId));
            Assert.Equal(5, nutzungseinheiten[1].MaxAnzahlVerbraucher);
            Assert.True(optionenGeändert);
            // Single also fails if more than one event was reported.
            Assert.True(gemeldet.Single().RefreshAllPropertyGrids);
        }

        [Fact]
        public void The_default_usage_type_cannot_be_deleted_and_a_new_linear_type_is_written_on_ok()
        {
            // The code defaults converted to view models form the list the editor edits and OK
            // writes into.
            var nutzungsarten = TrinkwasserOptionenDefaults.CreateDefaultNutzungsarten().Select(TrinkwasserOptionenToOptionenViewModelConverter.Convert).ToList();
            // The null arguments are dependencies no step here reaches; the dialog fake names the
            // linear type Kantine with a 20 % simultaneity factor.
            var editor = NutzungsartenEditorViewModel.Create(nutzungsarten, () => new IRohrnetzBauteil[0], new Dokument(), null, null,
                new Dialog<LineareNutzungsartEditorViewModel>(vm => { vm.Name = "Kantine"; vm.GleichzeitigkeitsFaktor = Verhältnis.FromProzent(20); }),
                null);
            var dialog = new NutzungsartenEditorDialogViewModel(editor) { CloseAction = () => { } };

            // the default (Wohngebäude) is selected when the dialog opens
            Assert.Equal("Wohngebäude", dialog.SelectedItem.NutzungsartId);
            // With the default selected, deletion is refused.
            Assert.False(editor.DeleteCommand.CanExecute(null));

            editor.NeueLineareNutzungsartCommand.Execute(null);
            Assert.Equal("Kantine", dialog.SelectedItem.NutzungsartId);
            // Kantine is selected in the dialog but not yet in the list.
            Assert.DoesNotContain(nutzungsarten, n => n.NutzungsartId == "Kantine");
            Assert.True(editor.DeleteCommand.CanExecute(null));

            dialog.OkCommand.Execute(null);
            // IsType checks the written entry is a linear usage type; Single checks that exactly
            // one entry carries the id.
            var kantine = Assert.IsType<LineareNutzungsartViewModel>(nutzungsarten.Single(n => n.NutzungsartId == "Kantine"));
            Assert.Equal(Verhältnis.FromProzent(20), kantine.GleichzeitigkeitsFaktor);
        }

        [Fact]
        public void A_selection_the_usage_type_list_clears_reads_as_no_usage_type()
        {
            var nutzungsarten = TrinkwasserOptionenDefaults.CreateDefaultNutzungsarten().Select(TrinkwasserOptionenToOptionenViewModelConverter.Convert).ToList();
            // No dialogs are passed, as no command runs.
            var editor = NutzungsartenEditorViewModel.Create(nutzungsarten, () => new IRohrnetzBauteil[0], new Dokument(), null, null, null, null);
            var dialog = new NutzungsartenEditorDialogViewModel(editor) { CloseAction = () => { } };

            // the list clears its selection, e.g. while its items are rebuilt
            dialog.SelectedItem = null;

            // A null selection is kept as null, not replaced by the default.
            Assert.Null(dialog.SelectedItem);
        }
    }
}
