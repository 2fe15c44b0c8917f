using System.Globalization;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Xunit;

namespace HydraulicUi.Tests
{
    // The nominal-diameter choice list of the section property grid: its labels come from the
    // part's resources (pending, available, unavailable), and a selection finds its entry by size.
    public class NennweitenAuswahlItemTests
    {
        [Fact]
        public void EntriesShowPendingAvailableAndUnavailableDiametersFromTheResources()
        {
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            var verfügbar = new NennweitenAuswahlItem(25);
            var nichtVerfügbar = new NennweitenAuswahlItem(25) { IstVerfügbareNennweite = false };

            Assert.Equal("wird berechnet", NennweitenAuswahlItem.NullObjektNennweite.Bezeichnung);
            Assert.Equal("25", verfügbar.Bezeichnung);
            Assert.Equal("25 (nicht verfügbar)", nichtVerfügbar.Bezeichnung);
            Assert.Equal(verfügbar, nichtVerfügbar);
            Assert.NotEqual(NennweitenAuswahlItem.NullObjektNennweite, verfügbar);
        }
    }
}
