/*
 * Exercises the WPF view-model helpers. SortedSelectionViewModel moves items between two lists
 * through its commands. Dialog and validatable view models take their validation from
 * DataAnnotations attributes. ViewModelFactory resolves a view model through Unity under the
 * model's type name, and RegisterTypesAssignableFrom registers every concrete implementation found
 * in an assembly. The nested classes are fixtures that this code reflects over or resolves.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Talrovel.Common;
using Talrovel.Common.ViewModels;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Xunit;

namespace Common.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void SortedSelectionMovesItemsAndKeepsTheirOrder()
        {
            // The selected list keeps the order given for the selection, while the unselected
            // items keep their order from the full list.
            var viewModel = new SortedSelectionViewModel(new object[] { "Rohr", "Bogen", "Ventil", "Pumpe" }, new object[] { "Pumpe", "Rohr" });
            var changes = 0;
            viewModel.SelectionChanged += (s, e) => changes++;

            Assert.Equal(new object[] { "Pumpe", "Rohr" }, viewModel.SelectedItems);
            Assert.Equal(new object[] { "Bogen", "Ventil" }, viewModel.NotSelectedItems);
            // Nothing is picked in the left list, so moving right is disabled.
            Assert.False(viewModel.Commands.MoveItemRightCommand.CanExecute());

            viewModel.LeftListBoxSelectedItems = new[] { "Ventil" }.Cast<object>().ToList();
            viewModel.Commands.MoveItemRightCommand.Execute();
            // A moved item is appended after the already selected items.
            Assert.Equal(new object[] { "Pumpe", "Rohr", "Ventil" }, viewModel.SelectedItems);

            viewModel.RightListBoxSelectedItems = new[] { "Ventil" }.Cast<object>().ToList();
            // Ventil is last, so it cannot move down.
            Assert.False(viewModel.Commands.MoveItemDownCommand.CanExecute());
            ((ICommand)viewModel.Commands.MoveItemUpCommand).Execute(null);
            Assert.Equal(new object[] { "Pumpe", "Ventil", "Rohr" }, viewModel.SelectedItems);

            viewModel.RightListBoxSelectedItems = new[] { "Pumpe" }.Cast<object>().ToList();
            Assert.False(viewModel.Commands.MoveItemUpCommand.CanExecute());
            viewModel.Commands.MoveItemLeftCommand.Execute();
            Assert.Equal(new object[] { "Bogen", "Pumpe" }, viewModel.NotSelectedItems);

            viewModel.Commands.MoveAllItemsRightCommand.Execute();
            // Move all appends the remaining left items, Bogen then Pumpe, after the current
            // selection.
            Assert.Equal(new object[] { "Ventil", "Rohr", "Bogen", "Pumpe" }, viewModel.SelectedItems);
            Assert.False(viewModel.Commands.MoveAllItemsRightCommand.CanExecute());
            viewModel.Commands.MoveAllItemsLeftCommand.Execute();
            Assert.Empty(viewModel.SelectedItems);
            // Each of the five executed moves raised SelectionChanged once: right, up, left, all
            // right and all left.
            Assert.Equal(5, changes);
        }

        private class PipeDialogViewModel : TalrovelDialogViewModel
        {
            /// <summary>
            /// This attribute alone drives OkCommand.CanExecute, IsValid, the error indexer and
            /// GetRangeMaximum.
            /// </summary>
            [Range(10, 200, ErrorMessage = "Die Nennweite muss zwischen 10 und 200 liegen.")]
            public int Nennweite { get; set; } = 15;
        }

        [Fact]
        public void DialogConfirmsOnlyValidInput()
        {
            var viewModel = new PipeDialogViewModel();
            var closed = 0;
            viewModel.CloseAction = () => closed++;

            // The default of 15 lies within 10 to 200, so the dialog can be confirmed at once.
            Assert.True(viewModel.OkCommand.CanExecute(null));
            viewModel.Nennweite = 5;
            Assert.False(viewModel.OkCommand.CanExecute(null));
            Assert.False(viewModel.IsValid);
            // The indexer, keyed by property name, returns the attribute's ErrorMessage.
            Assert.Equal("Die Nennweite muss zwischen 10 und 200 liegen.", viewModel[nameof(PipeDialogViewModel.Nennweite)]);
            Assert.Equal(200d, viewModel.GetRangeMaximum(nameof(PipeDialogViewModel.Nennweite)));

            viewModel.Nennweite = 50;
            // Ok sets DialogResult to true and Cancel sets it to false. Both call CloseAction,
            // which gives the two closes.
            viewModel.OkCommand.Execute(null);
            Assert.True(viewModel.DialogResult);
            viewModel.CancelCommand.Execute(null);
            Assert.False(viewModel.DialogResult);
            Assert.Equal(2, closed);
        }

        private class PumpenListeViewModel : ValidatableViewModel
        {
            public string Bezeichnung { get; set; } = "Umwälzpumpe";
        }

        [Fact]
        public void ValidatorOfAViewModelWithoutValidationAttributesReportsItValid()
        {
            var viewModel = new PumpenListeViewModel();

            // A view model with no validation attributes counts as valid.
            Assert.True(viewModel.PropertyValidator.IsValid);
        }

        public class Pumpe
        {
        }

        public class PumpeViewModel : ViewModelWithModel
        {
        }

        [Fact]
        public void FactoryFindsTheViewModelRegisteredForTheModelType()
        {
            var container = new UnityContainer();
            // The registration name is the model's type name, and the factory looks it up from the
            // model instance.
            container.RegisterType<ViewModelWithModel, PumpeViewModel>(nameof(Pumpe));
            var factory = new ViewModelFactory(container);
            var pumpe = new Pumpe();

            var viewModel = Assert.IsType<PumpeViewModel>(factory.TryResolveViewModel(pumpe));
            // The factory sets the resolved view model's Model to the instance it was given.
            Assert.Same(pumpe, viewModel.Model);
            // Without a registration for a string, and for null, the factory returns null instead
            // of throwing.
            Assert.Null(factory.TryResolveViewModel("kein Modell"));
            Assert.Null(factory.TryResolveViewModel(null));
        }

        public interface IRegel
        {
        }

        public class RohrRegel : IRegel
        {
        }

        /// <summary>
        /// The abstract rule must not be registered; only PumpenRegel and RohrRegel come back.
        /// </summary>
        public abstract class BasisRegel : IRegel
        {
        }

        public class PumpenRegel : BasisRegel
        {
        }

        [Fact]
        public void AllConcreteRulesOfAnAssemblyAreRegistered()
        {
            var container = new UnityContainer();

            var registered = container.RegisterTypesAssignableFrom<IRegel>(typeof(ViewModelTests).Assembly);

            // The results are sorted by name because the registration order is not part of the
            // contract.
            Assert.Equal(new[] { typeof(PumpenRegel), typeof(RohrRegel) }, registered.OrderBy(t => t.Name));
            Assert.Equal(new[] { typeof(PumpenRegel), typeof(RohrRegel) }, container.ResolveAll<IRegel>().Select(r => r.GetType()).OrderBy(t => t.Name));
            // Each type is registered under its own type name.
            Assert.IsType<RohrRegel>(container.Resolve<IRegel>(nameof(RohrRegel)));
        }
    }
}
