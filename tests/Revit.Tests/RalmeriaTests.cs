/*
 * Runs the export-side service clients against an HTTP service that the fixture starts on a free
 * loopback port, with its data read from catalog.json in the test output folder. SortimentsService
 * and ProductDataService take their address from the static ConfigurationSettings.BackEndUrl, so
 * each test that uses them sets it first. ExportApi gets the address through its constructor. The
 * tests cover successful reads and sends, an HTTP error status, an address with no responding
 * server, and products the catalog lacks. Because the address is one static value, the assembly
 * attribute below runs the test classes one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using RalmeriaService;
using Talrovel.ralmeria.Export.Contracts;
using ArticleLink = Talrovel.ralmeria.wrapper.Model.ArticleLink;
using Talrovel.ralmeria.Export.Services;
using Talrovel.ralmeria.wrapper.Api;
using Talrovel.ralmeria.wrapper.Client;
using Talrovel.ralmeria.wrapper.Model;
using Xunit;

// The services read their address from one static setting: the test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Revit.Tests
{
    /// <summary>
    /// Starts the ralmeria service stand-in on a free port of this machine.
    /// </summary>
    public sealed class RalmeriaServiceFixture : IDisposable
    {
        public RalmeriaServiceStandIn Service { get; }
        public string BaseUrl { get; }

        public RalmeriaServiceFixture()
        {
            // Port 0 lets the operating system pick a free port. The listener is stopped at once
            // so that the service can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The trailing slash is needed because callers append relative paths such as
            // mappings/… and api/v1.0/… directly to BaseUrl.
            BaseUrl = "http://localhost:" + port + "/";
            Service = new RalmeriaServiceStandIn(BaseUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.json"));
            Service.Start();
        }

        /// <summary>
        /// Runs after the last test of the class that owns this fixture. Each class that declares
        /// IClassFixture gets its own instance, and so its own port.
        /// </summary>
        public void Dispose() => Service.Dispose();
    }

    public class RalmeriaTests : IClassFixture<RalmeriaServiceFixture>
    {
        private readonly RalmeriaServiceFixture _fixture;

        public RalmeriaTests(RalmeriaServiceFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void SortimentsService_ReadsTheSortimentsOfItsLocale()
        {
            // Set in every test because SortimentsService_NoServiceGivesApiExceptionWithoutStatus
            // points the static address at port 1, and the order of the tests is not fixed.
            ConfigurationSettings.BackEndUrl = _fixture.BaseUrl;

            var sortiments = new SortimentsService("en").GetSortiments().ToList();

            Assert.Equal(new[] { "Germany", "Switzerland" }, sortiments.Select(s => s.DisplayName));
            Assert.Equal("CHF", sortiments[1].Currency);
            // The element read has the display name Germany, yet it is expected to equal a
            // SortimentData built with "anything" in that position, so the assertion relies on
            // SortimentData equality that ignores the second argument.
            Assert.Equal(new SortimentData("DE", "anything", "USD"), sortiments[0]);
        }

        [Fact]
        public void SortimentsService_ErrorStatusOfTheServiceBecomesApiException()
        {
            ConfigurationSettings.BackEndUrl = _fixture.BaseUrl;

            // The Sortiments client throws its own ApiException type from the Export.Client
            // namespace, not the wrapper's ApiException that ExportApi and ProductDataService
            // throw below. An unknown locale gives status 404, and the message names the
            // SortimentsGet operation.
            var e = Assert.Throws<Talrovel.ralmeria.Export.Client.ApiException>(() => new SortimentsService("xx").GetSortiments());

            Assert.Equal(404, e.ErrorCode);
            Assert.Contains("SortimentsGet", e.Message);
        }

        [Fact]
        public void SortimentsService_NoServiceGivesApiExceptionWithoutStatus()
        {
            ConfigurationSettings.BackEndUrl = "http://localhost:1/";

            // No HTTP response comes back from port 1, so the exception carries error code 0
            // instead of a status.
            var e = Assert.Throws<Talrovel.ralmeria.Export.Client.ApiException>(() => new SortimentsService().GetSortiments());

            Assert.Equal(0, e.ErrorCode);
        }

        [Fact]
        public void ExportApi_SendsTheProjectsArticlesToTheService()
        {
            // The counts can be fractional, as with 12.5, and the test checks below that they
            // arrive at the service unchanged and in list order.
            var request = new GaebExportRequest(
                assortmentId: "DE",
                accumulatedArticles: new List<AccumulatedArticle>
                {
                    new AccumulatedArticle(new ArticleLink("TALR", "1001"), 12.5),
                    new AccumulatedArticle(new ArticleLink("TALR", "2001"), 4)
                },
                locale: "de-DE",
                fileExtension: "X81",
                projectName: "Musterhaus");

            new ExportApi(_fixture.BaseUrl).ApiV10ExportGetGaebExportDataPost(request);

            // The fixture and its list of received exports are shared by every test of the class,
            // so the export is picked out by its project name.
            var received = _fixture.Service.Exports.Single(x => x.ProjectName == "Musterhaus");
            Assert.Equal(new[] { 12.5, 4 }, received.AccumulatedArticles.Select(a => a.Count));
            Assert.Equal("2001", received.AccumulatedArticles[1].ArticleLink.ArticleNumber);
        }

        [Fact]
        public void ExportApi_ArticleOutsideTheAssortmentIsRefused()
        {
            var request = new GaebExportRequest(
                assortmentId: "CH",
                accumulatedArticles: new List<AccumulatedArticle> { new AccumulatedArticle(new ArticleLink("TALR", "2001"), 1) },
                locale: "de-CH",
                fileExtension: "X81",
                projectName: "Refused");

            var e = Assert.Throws<ApiException>(() => new ExportApi(_fixture.BaseUrl).ApiV10ExportGetGaebExportDataPost(request));

            Assert.Equal(422, e.ErrorCode);
            Assert.DoesNotContain(_fixture.Service.Exports, x => x.ProjectName == "Refused");
        }

        [Fact]
        public void ProductDataService_GivesTheProductsOfTheLinksInTheirOrder()
        {
            ConfigurationSettings.BackEndUrl = _fixture.BaseUrl;
            // Article 9999 is not in the catalog. With the stop flag false, its slot in the result
            // is null, so the results stay aligned with the links by position.
            var links = new[] { new ProductLink("TALR", "2001", 4), new ProductLink("TALR", "1001", 12.5), new ProductLink("TALR", "9999", 1) };

            var products = new ProductDataService("de").GetSortedProducts(links, "DE", false, "ralmeriaExport", "").ToArray();

            Assert.Equal(new[] { "Bogen 90 Grad 15", "Rohr 15 x 1" }, products.Take(2).Select(p => p.ShortText1));
            Assert.Equal(12.5, products[1].ProductLink.Count);
            // The manufacturer's logo address is built on the configured back-end address,
            // followed by the manufacturer code.
            Assert.Equal(_fixture.BaseUrl + "api/v1.0/data/TALR/logo/logo.png", products[0].ManufacturerUrl);
            Assert.Null(products[2]);
        }

        [Fact]
        public void ProductDataService_StopsOnAMissingProductWhenAsked()
        {
            ConfigurationSettings.BackEndUrl = _fixture.BaseUrl;
            var links = new[] { new ProductLink("TALR", "2001", 1) };

            // ToArray forces the whole sequence to be produced inside the lambda, so a lazily
            // built result still throws inside Assert.Throws. With the stop flag true, an article
            // missing from the CH assortment ends the call with status 404.
            var e = Assert.Throws<ApiException>(() => new ProductDataService().GetSortedProducts(links, "CH", true, "ralmeriaExport", "").ToArray());

            Assert.Equal(404, e.ErrorCode);
        }

    }
}
