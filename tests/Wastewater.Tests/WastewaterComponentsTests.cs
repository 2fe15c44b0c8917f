/*
 * Checks the drainage fixture and the wastewater persistence mapper. A fixture reports the
 * connection value the user set, both as its own value and as its summed flow, and its connection
 * carries wastewater. With nothing set, it falls back to zero flow and a minimum size of 40. The
 * mapper turns an emergency drain saved as version 3 into the current characteristics. It also
 * reads back a fitting written to a version 4 block without adding an equipment pattern.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Xunit;

namespace Wastewater.Tests
{
    public class WastewaterComponentsTests
    {
        [Fact]
        public void DrainageObjectTakesTheUserConnectionValueAndCarriesWastewater()
        {
            var waschtisch = new EntwässerungsObjekt();
            // The same user-set 0.5 l/s is read back below as both the connection value and the
            // summed flow, each compared to six decimals.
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

        [Fact]
        public void AnEmergencyDrainSavedAsVersion3LoadsWithItsSealOnAllFourFlanges()
        {
            var alt = new DataBlockNotablaufMerkmale_3_0 { Dachflächenbezeichnung = "Dach Nord", FlanschDichtung = "Nbr" };

            // The version 3 block has one roof-area name and one seal; mapping moves the name into
            // the drainage-area field and repeats the seal on each of the four flanges.
            var merkmale = new AbwasserBauteilMapper().GetObjectFromDataBlock<NotablaufMerkmale>(alt);

            Assert.Equal("Dach Nord", merkmale.Entwässerungsflächenbezeichnung);
            Assert.Equal(new FlanschDichtung?[] { FlanschDichtung.Nbr, FlanschDichtung.Nbr, FlanschDichtung.Nbr, FlanschDichtung.Nbr },
                new[] { merkmale.FlanschDichtung1, merkmale.FlanschDichtung2, merkmale.FlanschDichtung3, merkmale.FlanschDichtung4 });
        }

        [Fact]
        public void AFittingWithoutEquipmentPatternLoadsWithoutOne()
        {
            var mapper = new AbwasserBauteilMapper();
            // A new characteristics object has no equipment pattern, so writing it to a version 4
            // block and reading it back shows that loading does not add one.
            var block = mapper.GetDataBlockFromObject<DataBlockAnschlussteilMerkmale_4_0>(new AbwasserAnschlussteilMerkmale());

            Assert.Null(mapper.GetObjectFromDataBlock<AbwasserAnschlussteilMerkmale>(block).AusstattungsMusterId);
        }
    }
}
