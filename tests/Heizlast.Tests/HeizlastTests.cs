using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands.Gebäude;
using Talrovel.Studio.Heizlast.Config;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Dhci.VerbraucherModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.ViewModels.CreateDachDialog;
using Talrovel.Studio.Heizlast.ViewModels.GebäudeTree;
using Teigha.Geometry;
using Xunit;

namespace Heizlast.Tests
{
    public class HeizlastTests
    {
        // The roof dialog lays a plane through three picked points; a changed height recomputes the slope,
        // and a plane facing down (points picked the other way round) gives the same slope as one facing up.
        [Fact]
        public void RoofSlopeFromThreePointsFollowsHeightAndIsFoldedIntoZeroToNinety()
        {
            var vm = new CreateDachAnhandDreierPunkteViewModel();
            vm.SetPoints(new[] { new Point3d(0, 0, 0), new Point3d(4, 0, 0), new Point3d(0, 4, 0) });
            Assert.Equal(0, vm.Neigung, 6);

            vm.HoehePunkt3 = 4;
            Assert.Equal(45, vm.Neigung, 6);

            var reversed = new CreateDachAnhandDreierPunkteViewModel();
            reversed.SetPoints(new[] { new Point3d(0, 0, 0), new Point3d(0, 4, 4), new Point3d(4, 0, 0) });
            Assert.Equal(45, reversed.Neigung, 6);
        }

        // Component types map to one coarse group; names that are no type give null instead of throwing.
        [Fact]
        public void BauteilTypGroupsAndParsing()
        {
            Assert.Equal(BauteilTypGruppe.Fenster, BauteilTyp.DF.GetBauteilTypGruppe());
            Assert.Equal(BauteilTypGruppe.Wand, BauteilTyp.WD.GetBauteilTypGruppe());
            Assert.Equal(BauteilTypGruppe.Dach, BauteilTyp.PRGA.GetBauteilTypGruppe());
            Assert.Equal(BauteilTyp.AW, BauteilTypExtensions.GetTypeFromString("AW"));
            Assert.Null(BauteilTypExtensions.GetTypeFromString("XY"));
            Assert.Null(BauteilTypExtensions.GetTypeFromString(""));
        }

        // Only the listed sections stay (names compared case-insensitively); lines before the first section go.
        [Fact]
        public void IniCleanerKeepsListedSectionsOnly()
        {
            var file = Path.Combine(Path.GetTempPath(), "heizlast_" + System.Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllLines(file, new[] { "x=1", "[Keep]", "a=1", "[Drop]", "b=2", "[keep2]", "c=3" });
            try
            {
                new IniCleaner(file).Clean(new[] { "keep", "KEEP2" });
                Assert.Equal(new[] { "[Keep]", "a=1", "[keep2]", "c=3" }, File.ReadAllLines(file));
            }
            finally { File.Delete(file); }

            Assert.Throws<FileNotFoundException>(() => new IniCleaner(file));
        }

        // A window command replayed from its command string (type, short name, "+", then the two corners as arguments 4
        // and 5) takes both corners, so the window is drawn between them.
        [Fact]
        public void AReplayedWindowCommandTakesBothCornerPoints()
        {
            var befehl = new CreateFensterCommand();
            typeof(StudioCommand).GetProperty(nameof(StudioCommand.CommandArgs)).SetValue(befehl, new[] { "GripWindow", "AF", "AF1", "+", "(2;0;0)", "(3.5;0;0)" });

            Assert.True((bool)typeof(CreateFensterCommand).GetMethod("GetUserInputWindowPoints", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(befehl, null));
            Assert.Equal(new[] { new Point3d(2, 0, 0), new Point3d(3.5, 0, 0) }, befehl.GrippedPoints);
        }

        // A refresh of the room book clears each consumer's assignment flags first; a flag that goes from set to clear
        // is told to the bound view, so a consumer whose link was removed no longer shows as assigned.
        [Fact]
        public void ClearedAssignmentFlagsOfAConsumerAreToldToTheRoomBook()
        {
            ServiceLocator.SetUnityContainer(new UnityContainer().RegisterInstance(new Moq.Mock<IHaustechnikContext>().Object));
            try
            {
                var verbraucher = new Verbraucher { HatZuordnungAktuelleZeichnung = true, HatZuordnungAndereZeichnungen = true };
                var gemeldet = new List<string>();
                verbraucher.PropertyChanged += (sender, e) => gemeldet.Add(e.PropertyName);

                verbraucher.Reset();

                Assert.False(verbraucher.HatZuordnungAktuelleZeichnung);
                Assert.Equal(new[] { nameof(Verbraucher.HatZuordnungAktuelleZeichnung), nameof(Verbraucher.HatZuordnungAndereZeichnungen) }, gemeldet);
            }
            finally
            {
                ServiceLocator.SetUnityContainer(null);
            }
        }

        // The tree selects the new consumer before it deselects the old one; the root keeps the new one as its active
        // item, whether the old one lies in the same room or in another.
        [Fact]
        public void SelectingAnotherConsumerInTheTreeKeepsItActive()
        {
            var dokument = new RaumbuchItem { Key = "Plan", Text = "Plan", Type = RaumbuchItemType.Dokument };
            var raum1 = dokument.CreateRaumbuchItem(null, "R1", "R1", RaumbuchItemType.Raum);
            var raum2 = dokument.CreateRaumbuchItem(null, "R2", "R2", RaumbuchItemType.Raum);
            raum1.CreateRaumbuchItem(null, "1", "[1]", RaumbuchItemType.Verbraucher);
            raum1.CreateRaumbuchItem(null, "2", "[2]", RaumbuchItemType.Verbraucher);
            raum2.CreateRaumbuchItem(null, "3", "[3]", RaumbuchItemType.Verbraucher);

            var root = new RaumbuchItemViewModel(dokument);
            var a = root.ChildrenViewModels[0].ChildrenViewModels[0];
            var b = root.ChildrenViewModels[0].ChildrenViewModels[1];
            var c = root.ChildrenViewModels[1].ChildrenViewModels[0];

            a.IsSelected = true;
            b.IsSelected = true;
            a.IsSelected = false;
            Assert.Same(b, root.ActiveItem);

            c.IsSelected = true;
            b.IsSelected = false;
            Assert.Same(c, root.ActiveItem);
        }
    }
}
