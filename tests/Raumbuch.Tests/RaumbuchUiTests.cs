using System.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.UI.ViewModels.TrinkwasserTab;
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

            var neu = tab.AddRaumanforderung();
            var zweite = tab.AddRaumanforderung();
            Assert.Equal("Anforderung TW 1", neu.Name);
            Assert.Equal("Anforderung TW 2", zweite.Name);
            Assert.Equal(4, rb.Repository.Count());

            var komfort = tab.RaumanforderungsCollection.Single(vm => vm.Raumanforderung == rb.Komfort);
            tab.DeleteRaumanforderung(komfort);

            Assert.Empty(rb.Dusche.RaumanforderungsIds);
            Assert.Single(rb.Bad.RaumanforderungsIds);
            Assert.False(rb.Repository.ContainsKey(rb.Komfort.Id));
            Assert.DoesNotContain(komfort, tab.RaumanforderungsCollection);
        }
    }
}
