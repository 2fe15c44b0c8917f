using System;
using System.IO;
using Talrovel.Core.Material.Implementation;
using Talrovel.Material.Articles.Contract.Model;
using Xunit;

namespace Material2.Tests
{
    public class CoreMaterialTests
    {
        private static readonly string MaterialPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "material");

        // MaterialRepository itself names WPF image types in its signatures and so cannot load under Mono;
        // its manufacturer repository is what it creates when none is handed in.
        [Fact]
        public void Manufacturers_of_another_assortment_are_left_out_and_missing_logos_give_null()
        {
            var repository = new ManufacturerRepository(MaterialPath, new AssortmentId("at"));
            Assert.Empty(repository.GetManufacturers());
            var german = new ManufacturerRepository(MaterialPath, new AssortmentId("de"));
            Assert.Null(german.TryGetLogoFilePath(new ManufacturerId("acme"), "logo.png"));
        }
    }
}
