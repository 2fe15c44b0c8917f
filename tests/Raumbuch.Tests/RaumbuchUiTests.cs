/*
 * Drives two Raumbuch view models against a small room book fixture. Its ground floor, floor 0 of
 * building 1, holds the rooms Bad and Dusche, and two room requirements are already defined. The
 * first test adds requirements through the drinking-water tab and deletes one. It checks that the
 * requirement leaves the repository, the tab and every room that referenced it. The second test
 * adds a room through the grid's new-row event, then cancels the insert and checks that the room
 * disappears again.
 */
using System.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab;
using Talrovel.Raumbuch.UI.ViewModels.TrinkwasserTab;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Xunit;

namespace Raumbuch.Tests
{
    public class RaumbuchUiTests
    {
        [Fact]
        public void Job_RequirementTabAddsUniquelyNamedRequirementsAndDeletesThemFromTheRooms()
        {
            var rb = new SmallRaumbuch();
            var tab = new TrinkwasserTabCtrlViewModel(rb.Repository, rb.Raumbuch);
            Assert.Equal(2, tab.RaumanforderungsCollection.Count);

            // New names are numbered from 1 in order of adding, and each one is stored in the
            // repository, which grows from 2 to 4.
            var neu = tab.AddRaumanforderung();
            var zweite = tab.AddRaumanforderung();
            Assert.Equal("Anforderung TW 1", neu.Name);
            Assert.Equal("Anforderung TW 2", zweite.Name);
            Assert.Equal(4, rb.Repository.Count());

            var komfort = tab.RaumanforderungsCollection.Single(vm => vm.Raumanforderung == rb.Komfort);
            // Komfort was Dusche's only requirement and one of Bad's two, so Dusche ends with none
            // and Bad keeps its other requirement.
            tab.DeleteRaumanforderung(komfort);

            Assert.Empty(rb.Dusche.RaumanforderungsIds);
            Assert.Single(rb.Bad.RaumanforderungsIds);
            Assert.False(rb.Repository.ContainsKey(rb.Komfort.Id));
            Assert.DoesNotContain(komfort, tab.RaumanforderungsCollection);
        }

        [Fact]
        public void Job_CancellingTheGridsNewRoomRowRemovesThatRoomAndKeepsTheFloor()
        {
            var rb = new SmallRaumbuch();
            // The null-forgiving operator assumes building 1 and floor 0 exist in the fixture.
            var gebäude = rb.Raumbuch.SucheGebäude(1)!;
            var geschoss = gebäude.SucheGeschoss(0)!;
            var räume = new RäumeCtrlViewModel(new[] { new GeschossViewModel(gebäude, geschoss, (_, _) => { }) }, rb.Repository);

            // Adding a grid row creates the room in the floor at once, taking it from 2 rooms to
            // 3.
            räume.AddingNewDataItem(new GridViewAddingNewEventArgs());
            Assert.Equal(3, geschoss.Räume.Count());
            // Cancelling the insert removes that room while keeping the same floor object and its
            // other rooms.
            räume.RowEditEnded(new GridViewRowEditEndedEventArgs(GridViewEditAction.Cancel, GridViewEditOperationType.Insert, null));

            Assert.Same(geschoss, gebäude.SucheGeschoss(0));
            Assert.Equal(new[] { "Bad", "Dusche" }, geschoss.Räume.Select(r => r.Name).OrderBy(n => n));
        }
    }
}
