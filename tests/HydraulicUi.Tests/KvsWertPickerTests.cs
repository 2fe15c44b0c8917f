/*
 * Runs one sequence against KvsWertPickerViewModel. The value, the dialog result and the editing
 * flag are captured variables, so each step can change what the picker's delegates see.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Xunit;

namespace HydraulicUi.Tests
{
    // The kvs picker of the component property grid: the coefficient is taken over from the
    // calculation dialog, a cancelled dialog leaves it, and a read-only grid drops typed input.
    public class KvsWertPickerTests
    {
        [Fact]
        public void PickerTakesTheCalculatedValueAndKeepsItWhenTheDialogIsCancelledOrEditingIsOff()
        {
            // The value starts at 2.5 and the dialog is set to return 4.0.
            KvWert? kvs = new KvWert(2.5);
            var editingEnabled = true;
            KvWert? dialogResult = new KvWert(4.0);
            KvWert? handedToDialog = null;
            var picker = KvsWertPickerViewModel.Create(() => kvs, value => kvs = value,
                ausgegangenVon => { handedToDialog = ausgegangenVon; return dialogResult; },
                () => editingEnabled);

            // There is nothing to choose from, since the value is only typed or calculated. It
            // counts as a user value while editing is on.
            Assert.Empty(picker.GetAvailableItems());
            Assert.True(picker.GetIsUserValue());

            // Traced: the factory hands the current 2.5 to the dialog, writes the returned 4.0
            // through the setter and gives back the new property value.
            var shown = picker.ItemSelectionEditorFactory(picker.GetProperty(), Enumerable.Empty<object>());
            Assert.Equal(2.5, handedToDialog.Value.InM3ProH, 6);
            Assert.Equal(4.0, kvs.Value.InM3ProH, 6);
            Assert.Equal(picker.GetProperty(), shown);

            dialogResult = null;
            // A null result means the dialog was cancelled, so the factory returns null and leaves
            // 4.0.
            Assert.Null(picker.ItemSelectionEditorFactory(picker.GetProperty(), Enumerable.Empty<object>()));
            Assert.Equal(4.0, kvs.Value.InM3ProH, 6);

            editingEnabled = false;
            // With editing off, "9" is dropped, and the value stops counting as a user value.
            picker.SetProperty("9");
            Assert.Equal(4.0, kvs.Value.InM3ProH, 6);
            Assert.False(picker.GetIsUserValue());
        }
    }
}
