/*
 * Checks CalculateArmatureDataService.TryGetArmatureData, which reads the valve data of one
 * article from a sheet 17 record: the type, the body form and the Kvs value. The body material may
 * be null. An article number the catalogue lacks throws InvalidOperationException, while a record
 * of sheet 20 gives null instead.
 */
using System;
using System.Linq;
using Talrovel.VDI3805.Services;
using Xunit;
using B17 = Talrovel.VDI3805.Blatt17.Records;
using B20 = Talrovel.VDI3805.Blatt20.Records;

namespace Vdi3805Sheets.Tests
{
    public class ServicesTests
    {
        [Fact]
        public void ReadsTheValveDataOfAnArticle()
        {
            var library = SheetLoadingTests.Load("Blaetter.vdi");
            var ventil = library.GetFlattenRecords().OfType<B17.VentilGrunddaten>().First();

            var daten = CalculateArmatureDataService.TryGetArmatureData(ventil, "4712001");

            Assert.Equal(Talrovel.VDI3805.Blatt17.ArmaturenType.Entnahmearmatur, daten.ArmatureType);
            Assert.Equal("Eckform", daten.BodyStyle);
            Assert.Null(daten.BodyMaterial);
            Assert.Equal(2.5, daten.KvsValue);

            // An article the catalogue does not list is an error; a record of another sheet has no valve data.
            Assert.Throws<InvalidOperationException>(() => CalculateArmatureDataService.TryGetArmatureData(ventil, "9999999"));
            Assert.Null(CalculateArmatureDataService.TryGetArmatureData(library.GetFlattenRecords().OfType<B20.Kenngrößen>().Single(), "4712001"));
        }
    }
}
