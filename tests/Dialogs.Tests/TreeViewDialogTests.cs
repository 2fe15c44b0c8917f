/*
 * Checks that a derived tree view dialog view model can show its optional panels in its
 * constructor, and that hiding them later runs ExpandAction once.
 */
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Xunit;

namespace Dialogs.Tests
{
    public class TreeViewDialogTests
    {
        private class OptionsViewModel : TreeViewDialogViewModel
        {
            // A derived dialog may show its optional panels before any tree control is attached.
            public OptionsViewModel() => SindOptionalePanelsSichtbar = true;
        }

        [Fact]
        public void OptionalPanelsCanBeShownBeforeTheTreeIsBuiltAndLaterRebuildIt()
        {
            var viewModel = new OptionsViewModel();
            Assert.True(viewModel.SindOptionalePanelsSichtbar);

            var rebuilt = 0;
            // ExpandAction is assigned only after construction, so the constructor's assignment
            // cannot add to the count.
            viewModel.ExpandAction = () => rebuilt++;
            viewModel.SindOptionalePanelsSichtbar = false;
            Assert.Equal(1, rebuilt);
        }
    }
}
