using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Xunit;

namespace HydraulicUi.Tests
{
    // The enum picker of the property grids (used by the drinking-water component editors): a
    // nullable enum gets a "no selection" entry first, the filter drops values, and the choice is
    // written back as the enum value.
    public class EnumPickerTests
    {
        [Fact]
        public void PickerListsNoSelectionAndTheAllowedValuesAndWritesTheChoiceBack()
        {
            DämmstoffBerechnungsArt? art = DämmstoffBerechnungsArt.NachNorm;
            var picker = new EnumPickerViewModel<DämmstoffBerechnungsArt?>(() => art, value => art = value, () => true,
                addNoSelection: true, noSelectionDisplayName: "keine",
                canSelectEnumValue: v => v != DämmstoffBerechnungsArt.Manuell);

            var items = picker.GetAvailableItems().Cast<LocalizedObject<DämmstoffBerechnungsArt?>>().ToList();
            Assert.Null(items[0].Key);
            Assert.DoesNotContain(items, i => i.Key == DämmstoffBerechnungsArt.Manuell);
            Assert.Contains(items, i => i.Key == DämmstoffBerechnungsArt.Ungedämmt);
            Assert.Equal(DämmstoffBerechnungsArt.NachNorm, ((LocalizedObject<DämmstoffBerechnungsArt?>)picker.GetProperty()).Key);

            picker.SetProperty(items.First(i => i.Key == DämmstoffBerechnungsArt.Ungedämmt));
            Assert.Equal(DämmstoffBerechnungsArt.Ungedämmt, art);
            picker.SetProperty(null);
            Assert.Null(art);
        }
    }
}
