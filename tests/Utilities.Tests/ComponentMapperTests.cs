/*
 * Starts a fresh component mapper server on a free loopback port for each test, with its data read
 * from components.json in the test output folder, and calls it through the ComponentMapperApi
 * client. The tests cover three things: mapping family instances to components with their
 * connector mappings, mapping connection lists together with the component list, and how an HTTP
 * error status reaches the caller. xUnit builds a new instance for each test, so the constructor
 * and Dispose start and stop one server per test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ComponentMapperServer;
using Talrovel.ComponentMapperWrapper.Api;
using Talrovel.ComponentMapperWrapper.Client;
using Talrovel.ComponentMapperWrapper.Model;
using Xunit;

namespace Utilities.Tests
{
    public class ComponentMapperTests : IDisposable
    {
        private readonly ComponentMapperServerStandIn _server;
        private readonly string _baseUrl;

        public ComponentMapperTests()
        {
            // Binding to port 0 lets the system pick a free port. The probe is stopped right away
            // so the server can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _baseUrl = $"http://localhost:{port}";
            _server = new ComponentMapperServerStandIn(_baseUrl + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "components.json"));
            _server.Start();
        }

        public void Dispose() => _server.Dispose();

        /// <summary>
        /// A basePath other than the server root, as in the 404 test, lets a test reach paths the
        /// server does not answer.
        /// </summary>
        private ComponentMapperApi Api(string basePath = null) => new ComponentMapperApi(new Configuration { BasePath = basePath ?? _baseUrl });

        /// <summary>
        /// Each connector gets an Id property equal to its id, and the family name goes into the
        /// TalrovelFamilyName property. For example, Family("Heizkoerper", "1", "2") gives one
        /// family instance with two connectors.
        /// </summary>
        private static ComponentDescription Family(string familyName, params string[] connectorIds) =>
            new ComponentDescription(
                connectorIds.Select(id => new ComponentConnectionDescription(id, new Dictionary<string, string> { { "Id", id } })).ToList(),
                ComponentDescription.ComponentTypeEnum.FamilyInstance,
                new Dictionary<string, string> { { "TalrovelFamilyName", familyName } });

        [Fact]
        public void Cad_components_are_mapped_to_upw_components_and_their_connections()
        {
            var mappings = Api().ApiV20MapTryGetUpwMappingsPost(new List<ComponentDescription>
            {
                Family("Waschtisch 60cm", "1", "2", "3"),
                Family("Heizkoerper", "1", "2")
            });

            Assert.Equal(2, mappings.Count);
            Assert.Equal("WASCHTISCH", mappings[0].UpwComponentId);
            Assert.Equal(new Dictionary<string, string> { { "1", "PWC" }, { "2", "PWH" }, { "3", "SW" } }, mappings[0].ConnectionMapping);
            // The result keeps one entry per input, in input order, with null where no mapping was
            // found.
            Assert.Null(mappings[1]);
        }

        [Fact]
        public async System.Threading.Tasks.Task Connection_mappings_and_the_component_list_come_over_the_async_calls()
        {
            var connections = await Api().ApiV20MapTryGetConnectionMappingsPostAsync(new List<ConnectionMappingDescription>
            {
                new ConnectionMappingDescription("WC", new List<ComponentConnectionDescription> { new ComponentConnectionDescription("7"), new ComponentConnectionDescription("8") }),
                new ConnectionMappingDescription("WC", new List<ComponentConnectionDescription> { new ComponentConnectionDescription("7") })
            });
            var components = await Api().ApiV20MapGetComponentsPostAsync("de-DE");

            Assert.Equal(new Dictionary<string, string> { { "7", "PWC" }, { "8", "SW" } }, connections[0]);
            Assert.Null(connections[1]);
            Assert.Contains(components, c => c.Id == "DUSCHE" && c.Connections.Count == 3);
        }

        [Fact]
        public void An_error_status_of_the_server_becomes_an_api_exception()
        {
            var exception = Assert.Throws<ApiException>(() => Api(_baseUrl + "/wrong").ApiV20MapGetComponentsPost());

            Assert.Equal(404, exception.ErrorCode);
        }
    }
}
