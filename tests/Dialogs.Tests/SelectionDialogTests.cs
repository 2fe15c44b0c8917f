using System.Linq;
using Talrovel.Common.UiServices.ViewModels;
using Xunit;

namespace Dialogs.Tests
{
    public class SelectionDialogTests
    {
        private class Layout
        {
            public string Name { get; set; }
        }

        [Fact]
        public void ListBox_ConfirmedSingleAndCheckedMultipleSelectionAreReadBack()
        {
            var a = new Layout { Name = "A" };
            var b = new Layout { Name = "B" };
            var c = new Layout { Name = "C" };
            var viewModel = new ListBoxViewModel(new[] { a, b, c }, "Layouts", "Bitte wählen") { AllowMultipleSelection = false };
            var closed = false;
            viewModel.CloseAction = () => closed = true;

            // The list view selects a container; the fassade reads the item behind it.
            viewModel.SelectedItemContainer = viewModel.ItemContainers.ElementAt(1);
            viewModel.OkCommand.Execute(null);

            Assert.True(closed);
            Assert.True(viewModel.DialogResult);
            Assert.Same(b, viewModel.SelectedItem);
            Assert.Null(viewModel.GetSelectedItem<string>());
            // Selecting by item finds its container; an unknown item clears the selection.
            viewModel.SelectedItem = c;
            Assert.Same(c, viewModel.SelectedItemContainer.Item);
            viewModel.SelectedItem = new Layout();
            Assert.Null(viewModel.SelectedItem);

            // A multiple selection is made of the checked containers, in list order.
            viewModel.ItemContainers.ElementAt(2).IsChecked = true;
            viewModel.ItemContainers.ElementAt(0).IsChecked = true;
            Assert.Equal(new object[] { a, c }, viewModel.SelectedItems);

            // Cancel leaves the dialog unconfirmed, which the fassade turns into null.
            viewModel.CancelCommand.Execute(null);
            Assert.False(viewModel.DialogResult);
        }
    }
}
