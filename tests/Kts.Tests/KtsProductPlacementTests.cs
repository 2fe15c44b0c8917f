/*
 * Places a fresh-water station through ProductPlacementService, whose only rule is
 * ThermoBoxMaterialResolver, against a throwaway SQLite file holding one tblThermoBox row. A box
 * that matches the row resolves to its own article plus two accessory links, each entry named
 * after the document's project-relative path. An article number missing from the table raises
 * ProduktNotFoundException. xUnit builds a new instance for every test, so each test gets its own
 * database file.
 */
using System;
using System.IO;
using System.Linq;
using Moq;
using SQLite;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Material.Contracts;
using Talrovel.KTS.Material.Contracts;
using Talrovel.KTS.Material.Repositories;
using Talrovel.KTS.Material.Services.ProductPlacement;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Materialermittlung;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Studio.Engine.DocumentModel;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// Placement of a fresh-water station from a KTS database made here (one row in tblThermoBox), through 265's
    /// placement service with 208's thermo-box rule.
    /// </summary>
    public class KtsProductPlacementTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps the database of each instance apart.
        /// </summary>
        private readonly string _database = Path.Combine(Path.GetTempPath(), "KtsData-" + Guid.NewGuid() + ".db");
        private readonly ProductPlacementService _service;

        public KtsProductPlacementTests()
        {
            // The using block closes the connection after the table and row exist, before the
            // service opens the same file.
            using (var connection = new SQLiteConnection(_database, true))
            {
                connection.Execute("CREATE TABLE tblThermoBox (ThermoboxId INTEGER, Hersteller TEXT, ArtikelNr TEXT, Bezeichnung TEXT)");
                connection.Execute("INSERT INTO tblThermoBox VALUES (1, 'TAL', '9152000200', 'ThermoBox M')");
            }

            var document = new Mock<IDocument>();
            // FileNameRelativeToProject is the value every parts list entry's DocumentName is
            // expected to carry.
            document.Setup(d => d.FileNameRelativeToProject).Returns("KTS\\Wohnanlage.kts");
            // The material repository delegate returns a new empty mock on each call.
            _service = new ProductPlacementService(new IProductPlacementRule[] { new ThermoBoxMaterialResolver() }, new BauteilMerkmaleRepository(),
                () => new Mock<IMaterialRepository>().Object, () => document.Object, new Mock<IProgressIndicator>().Object);
            // The database must be opened before CreateStückliste or ResolveProductIds is called.
            _service.OpenDatabase(_database);
        }

        public void Dispose()
        {
            // The service is disposed before the file is deleted, because the service opened the
            // database in the constructor.
            _service.Dispose();
            File.Delete(_database);
        }

        [Fact]
        public void Placed_station_comes_from_the_database_with_its_two_accessories_in_the_parts_list()
        {
            var box = new ThermoBox { Hersteller = "TAL", ArtikelNr = "9152000200" };

            // The expected order is the station's own link first, then the two accessory links.
            var stücke = _service.CreateStückliste(new IBauteilMerkmale[] { box }).ToArray();

            Assert.Equal(new[] { new DatanormLink("TAL", "9152000200"), new DatanormLink("Telviro KTS", "955 03 020"), new DatanormLink("Telviro KTS", "955 02 001") },
                stücke.Select(s => s.DatanormLink));
            Assert.All(stücke, s => Assert.Equal("KTS\\Wohnanlage.kts", s.DocumentName));
        }

        [Fact]
        public void Station_that_the_database_does_not_hold_is_rejected()
        {
            var box = new ThermoBox { Hersteller = "TAL", ArtikelNr = "9152000999" };

            // ToList enumerates the result, so the exception is raised inside the lambda that
            // Assert.Throws watches, even if ResolveProductIds returns a lazy sequence.
            Assert.Throws<ProduktNotFoundException>(() => _service.ResolveProductIds(box).ToList());
        }
    }
}
