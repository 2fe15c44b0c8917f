using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Xunit;

namespace Wastewater.Tests
{
    public class WastewaterComponentsTests
    {
        [Fact]
        public void DrainageObjectTakesTheUserConnectionValueAndCarriesWastewater()
        {
            var waschtisch = new EntwässerungsObjekt();
            waschtisch.Merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(0.5);

            Assert.Equal(0.5, waschtisch.GetAnschlussWert().InLtrProSek, 6);
            Assert.Equal(0.5, waschtisch.GetSummenVolumenstrom().InLtrProSek, 6);
            Assert.Equal(Medium.Abwasser, waschtisch.Anschluss1.Medium);
        }

        [Fact]
        public void DrainageObjectWithoutValueOrProductGivesZeroAndMinimumSize40()
        {
            var objekt = new EntwässerungsObjekt();

            Assert.Equal(0, objekt.GetAnschlussWert().InLtrProSek);
            Assert.Equal(40, objekt.MindestAnschlussNennweite);
        }
    }
}
