/*
 * Tests of two XML readers. The product set collection reads the sets of several files in file
 * order, with their parts and equality conditions. The VDI radiator manufacturer repository maps
 * any of a manufacturer's VDI names to its id; it fails for a folder without its file and gives
 * null for unknown or null names.
 */
using System.Linq;
using Talrovel.Core.Manufacturer.Vdi;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSet;
using Xunit;

namespace Material.Tests
{
    public class ProductSetAndManufacturerTests : TempFolder
    {
        [Fact]
        public void ReadsTheProductSetsOfAllFilesInTheirOrder()
        {
            const string ns = "http://vendor.example/ProductSet.xsd";
            var first = Write("a.productset",
                "<productSets xmlns=\"" + ns + "\"><productSet manufacturerId=\"neutral\" articleNumber=\"SET-1\" name=\"Ventilset\">" +
                "<productSetParts><productSetPart manufacturerId=\"neutral\" articleNumber=\"AV-15\" name=\"Ventil\" />" +
                "<productSetPart manufacturerId=\"neutral\" articleNumber=\"VS-15\" name=\"Verschraubung\" /></productSetParts>" +
                "<equalityProductSetConditions><equalityProductSetCondition fieldName=\"DN\" /></equalityProductSetConditions>" +
                "</productSet></productSets>");
            // The second set has no parts element, and the test expects ProductSetParts to stay
            // null for it rather than become empty.
            var second = Write("b.productset", "<productSets xmlns=\"" + ns + "\"><productSet manufacturerId=\"neutral\" articleNumber=\"SET-2\" name=\"Leer\" /></productSets>");

            // The files are read in the order given, so Ventilset comes before Leer.
            var sets = new ProductSetCollection(first, second).ToArray();

            Assert.Equal(new[] { "Ventilset", "Leer" }, sets.Select(s => s.Name));
            Assert.Equal(new ArticleLink("neutral", "SET-1"), sets[0].ArticleLink);
            Assert.Equal(new[] { "AV-15", "VS-15" }, sets[0].ProductSetParts.Select(p => p.ArticleLink.ArticleNumber));
            // The fieldName attribute of the equality condition becomes its Field.
            Assert.Equal("DN", sets[0].ProductSetConditions.Single().Field);
            Assert.Null(sets[1].ProductSetParts);
        }

        [Fact]
        public void FindsTheManufacturerOfARadiatorByItsVdiName()
        {
            // A folder without the file fails, and the next repository loads the file anew.
            Assert.Throws<System.Exception>(() => new VdiRadiatorManufacturerRepository(System.IO.Path.Combine(Dir, "fehlt")));
            // One manufacturer lists two VDI names, and either of them is meant to lead to the
            // same id.
            Write("VdiRadiatorManufacturers.xml",
                "<ArrayOfVdiManufacturer><VdiManufacturer><ManufacturerId>neutral</ManufacturerId>" +
                "<VdiNames><string>Neutral GmbH</string><string>NEUTRAL</string></VdiNames></VdiManufacturer></ArrayOfVdiManufacturer>");

            var repository = new VdiRadiatorManufacturerRepository(Dir);

            // NEUTRAL, the second name in the list, maps to neutral; unknown and null names give
            // null instead of throwing.
            Assert.Equal("neutral", repository.GetManufacturerId("NEUTRAL"));
            Assert.Null(repository.GetManufacturerId("Unbekannt AG"));
            Assert.Null(repository.GetManufacturerId(null));
        }
    }
}
