using System.Linq;
using System.Reflection;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Talrovel.Ui.Wpf.ViewModels;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's floor generator: the floor section dialog's and the XRef wizard's floor model.</summary>
    public class FloorGeneratorTests
    {
        // Under Mono a floor's change notice to its subscriber (the main view model) and the wizard pages' icons go
        // through WPF's Dispatcher.Invoke(Action), which Mono's WindowsBase lacks: the tests change the range, not a
        // floor's values, and drive the model the wizard pages share.
        [Fact]
        public void TheFloorSectionDialogRebuildsTheFloorsFromTheRangeAndHandsThemBackAsOptions()
        {
            // As StartLevelgeneratorFunction does for options never saved before.
            var options = new EtagenSchnittSchemaOptionen();
            options.InitValues();
            var vm = new MainFloorViewModel(options);
            Assert.Equal(7, vm.Floors.Count);
            Assert.Equal("EG", vm.ReferenzEtage.Bezeichnung);

            vm.ObersteEtagenNummer = 1;

            // Roof and ground of a schema have no storey height.
            Assert.Equal(new[] { 2, 1, 0, -1, -2 }, vm.Floors.Select(f => f.EtagenNr).ToArray());
            Assert.Equal(new[] { "Dach", "1. OG", "EG", "1. UG", "Erdreich" }, vm.Floors.Select(f => f.Bezeichnung).ToArray());
            Assert.Equal(new double?[] { null, 2.8, 2.8, 2.8, null }, vm.Floors.Select(f => f.GeschossHöhe).ToArray());

            var result = vm.GetModifiedEtagenSchnittSchemaOptionen();
            Assert.Equal(1, result.ObersteEtagenNummer);
            Assert.Equal(0, result.ReferenzEtagenNummer);
            Assert.Equal(5, result.EtagenSchnittFloors.Count);
            Assert.Null(result.EtagenSchnittFloors.Last().Fußbodenaufbau);
        }

        [Fact]
        public void ANewXRefArrangementCreatesEveryGeneratedFloorAndKeepsTheGroundFloorAsReference()
        {
            var vm = new MainFloorViewModel(new XRefWizardArrangementData { IsUpdating = false });

            var data = vm.CreateXrefArrangementData();

            Assert.Equal(0, data.BezugsGeschossnummer);
            Assert.Equal(new[] { 4, 3, 2, 1, 0, -1, -2 }, data.OrderedXRefItems.Select(x => x.EtagenNr).ToArray());
            // Generated floors are new: the arrangement service creates an XRef only for these.
            Assert.All(data.OrderedXRefItems, x => Assert.Equal(UpdateType.Create, x.UpdateType));
            Assert.Equal(InsertOrientation.Horizontally, data.XRefWizardOptions.InsertOrientation);
            Assert.True(data.XRefWizardOptions.InsertAsBlock);
        }

        [Fact]
        public void UpdatingAnArrangementExchangesTheXRefOfAFloorThatGetsAnotherDrawingAndKeepsTheOthers()
        {
            var og = new XRefEntityInfo(1, "OG", 3.0, 0.2, 0.1, @"C:\Pläne\OG.dwg", "1B");
            var eg = new XRefEntityInfo(0, "EG", 3.0, 0.2, 0.1, @"C:\Pläne\EG.dwg", "1A");
            var vm = new MainFloorViewModel(new XRefWizardArrangementData { IsUpdating = true, OrderedXRefItems = new[] { og, eg } });
            Assert.All(vm.Floors, f => Assert.Equal(UpdateType.None, f.UpdateType));

            var erdgeschoss = vm.Floors.Single(f => f.EtagenNr == 0);
            // The floors of an arrangement are subscribed by the main view model too, and their change notice fails
            // under Mono (see above): it is taken off for this change.
            typeof(ViewModelBase).GetField(nameof(ViewModelBase.PropertyChanged), BindingFlags.Instance | BindingFlags.NonPublic).SetValue(erdgeschoss, null);
            erdgeschoss.FilenameDrawing = @"C:\Pläne\EG_neu.dwg";
            var data = vm.CreateXrefArrangementData();

            var items = data.OrderedXRefItems.ToArray();
            Assert.Equal(("1A", @"C:\Pläne\EG_neu.dwg", UpdateType.Update), (items[1].XRefHandle, items[1].XRefFilePath, items[1].UpdateType));
            Assert.Equal(("1B", UpdateType.None), (items[0].XRefHandle, items[0].UpdateType));
            // Reference storey and insert options only belong to a new arrangement.
            Assert.Null(data.BezugsGeschossnummer);
            Assert.Null(data.XRefWizardOptions);
        }

        [Fact]
        public void OnlyDwgAndDxfFilesCanBeAssignedToAFloor()
        {
            Assert.True(MainFloorViewModel.IsDrawingFileExtensionOk(@"C:\Pläne\EG.DxF"));
            Assert.False(MainFloorViewModel.IsDrawingFileExtensionOk("EG.pdf"));
            Assert.False(MainFloorViewModel.IsDrawingFileExtensionOk(null));
        }
    }
}
