/*
 * Checks VdiDatenProviderErweiterungsRepository, which reads the extension files under a folder
 * and returns the data of one manufacturer and sheet number, or null when there is none. With its
 * second constructor argument false, the test folder's files for H1 are merged so that the newer
 * file wins where both list an article. With the argument true, an empty folder gives a working
 * repository, while the test folder makes the constructor itself throw NotSupportedException.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.VDIErweiterungen.Model.Blatt35;
using Talrovel.VDIErweiterungen.Repositories;
using Xunit;

namespace Vdi3805.Tests
{
    public class ErweiterungenTests
    {
        [Fact]
        public void TheExtensionFilesOfAManufacturersSheetAreMergedNewestFirst()
        {
            // The folder lies beside the test assembly, so the Erweiterungen data must be copied
            // to the output folder.
            var repository = new VdiDatenProviderErweiterungsRepository(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Erweiterungen"), false);

            var hersteller1 = (Blatt35ErweiterungsDaten)repository.GetBlattErweiterungsDaten("H1", 35);

            // 4711 stands in both files of H1: the entry of 2021 wins; 4712 only stands in the file of 2019.
            Assert.Equal(new[] { "4711", "4712" }, hersteller1.RückstauverschlussErweiterungen.Select(e => e.ArtikelNummer));
            Assert.Equal(150, hersteller1.RückstauverschlussErweiterungen[0].Nennweite);
            Assert.True(hersteller1.RückstauverschlussErweiterungen[0].Fäkalienhaltig);
            Assert.Equal(125, hersteller1.RückstauverschlussErweiterungen[1].Nennweite);
            // The merged data also takes the Revisionsdatum from the newer file.
            Assert.Equal("20210101", hersteller1.Revisionsdatum);

            var hersteller2 = (Blatt35ErweiterungsDaten)repository.GetBlattErweiterungsDaten("H2", 35);
            Assert.Equal(200, hersteller2.RückstauverschlussErweiterungen.Single().Nennweite);
            // A sheet number with no files for H1 gives null, not empty data.
            Assert.Null(repository.GetBlattErweiterungsDaten("H1", 17));
        }

        [Fact]
        public void EncryptedExtensionFilesAreRefusedAndAManufacturerWithoutAnyLoads()
        {
            // A new directory named by a Guid, so it is empty and belongs to no other test.
            var leer = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

            Assert.Null(new VdiDatenProviderErweiterungsRepository(leer, true).GetBlattErweiterungsDaten("H1", 35));
            Assert.Throws<NotSupportedException>(() => new VdiDatenProviderErweiterungsRepository(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Erweiterungen"), true));
        }
    }
}
