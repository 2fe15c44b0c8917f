/*
 * Stands in for the CalHydra program's gRPC side on 127.0.0.1. The constructor binds this instance
 * as the service, starts it, reads the bound port, and starts the two singleton notification pipe
 * servers. Dispose stops the gRPC server through StopServing, waits briefly, and disposes those
 * singletons, so each fake owns them for one test. The overrides record into Calls, which keeps
 * arrival order and is a concurrent queue because handlers run on server threads. They also set
 * last-value properties such as Trade, ImportedNetwork and MenuItem, which each matching call
 * overwrites.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalHydraProtoBuf;
using Grpc.Core;
using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.ComponentParameter.Persistence;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;

// The proxies share the notification pipes of one process: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalHydra.Tests
{
    /// <summary>
    /// Test double of the CalHydra program's gRPC side, on 127.0.0.1 and a free port: it records
    /// what arrives, reads networks back with the API's own serializers and answers with the result
    /// it is given, as XML of CalculationResultSerializer.
    /// </summary>
    internal sealed class FakeCalHydra : CalHydraProtoBufService.CalHydraProtoBufServiceBase, IDisposable
    {
        /// <summary>
        /// Owned by this instance and shut down at most once, through StopServing.
        /// </summary>
        private readonly Server _server;

        public FakeCalHydra()
        {
            // Port 0 lets the operating system pick a free port, so tests never clash over a fixed
            // number.
            _server = new Server
            {
                Services = { CalHydraProtoBufService.BindService(this) },
                Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) }
            };
            _server.Start();
            // Only one port is configured; BoundPort is read after Start because only then does it
            // hold the real number.
            Port = _server.Ports.Single().BoundPort;
            // As CalHydra does on start: the notification pipes the proxy's listeners connect to.
            CalculationStateChangedServer.Instance.StartServerTask();
            MessageCollectionChangedServer.Instance.StartServerTask();
        }

        public int Port { get; }

        /// <summary>
        /// What GetCalHydraRunning answers; that call is not recorded in Calls.
        /// </summary>
        public bool Running { get; set; } = true;

        /// <summary>
        /// When null, ExportCalculationResult answers an empty string instead of XML.
        /// </summary>
        public CalculationResult Result { get; set; }

        /// <summary>
        /// Only the export, import, project and window calls enqueue; GetCalHydraRunning,
        /// GetVersion and SetMenuVisible do not.
        /// </summary>
        public ConcurrentQueue<string> Calls { get; } = new ConcurrentQueue<string>();

        public UpwDocument ImportedNetwork { get; private set; }

        public ParameterList ImportedParameters { get; private set; }

        /// <summary>
        /// Set by both ExportCalculationResult and ImportNetwork, so it holds the trade of
        /// whichever of the two came last.
        /// </summary>
        public CalHydraProtoBuf.CalHydraTrade Trade { get; private set; }

        public MenuItemMessage MenuItem { get; private set; }

        public override Task<BooleanMessage> GetCalHydraRunning(Empty request, ServerCallContext context) =>
            Task.FromResult(new BooleanMessage { Value = Running });

        public override Task<StringMessage> GetVersion(Empty request, ServerCallContext context) =>
            Task.FromResult(new StringMessage { Value = "26.0.1.7" });

        public override Task<StringMessage> ExportCalculationResult(TradeMessage request, ServerCallContext context)
        {
            Calls.Enqueue(nameof(ExportCalculationResult));
            Trade = request.Trade;
            // The result is written with the same CalculationResultSerializer the API uses, so the
            // proxy parses exactly what a test put in Result.
            return Task.FromResult(new StringMessage { Value = Result == null ? string.Empty : new CalculationResultSerializer().Serialize(Result).OuterXml });
        }

        public override Task<State> ImportNetwork(ImportMessage request, ServerCallContext context)
        {
            Calls.Enqueue(nameof(ImportNetwork));
            Trade = request.Trade;
            // The Upw text is parsed back with UpwXmlSerializer, so tests compare components
            // rather than raw XML.
            ImportedNetwork = UpwXmlSerializer.LoadUpwFromXml(request.Upw);
            // Empty parameter text becomes null and anything else is parsed, which lets a test
            // tell whether a list was sent at all.
            ImportedParameters = request.Paramater.Length == 0 ? null : new ComponentParameterSerializer().LoadFromXml(request.Paramater);
            return Done();
        }

        public override Task<State> SetMenuVisible(MenuItemMessage request, ServerCallContext context)
        {
            // Kept as the last message only; it is not added to Calls.
            MenuItem = request;
            return Done();
        }

        public override Task<State> NewProject(Empty request, ServerCallContext context) => Record(nameof(NewProject));

        public override Task<State> OpenProject(StringMessage request, ServerCallContext context) => Record(nameof(OpenProject) + " " + request.Value);

        /// <summary>
        /// Recorded entries are the method name followed by the arguments, each separated by a
        /// single space, for example "ImportNetworkFromFile Heating" followed by the file name.
        /// </summary>
        public override Task<State> ImportNetworkFromFile(ImExportMessage request, ServerCallContext context) => Record(nameof(ImportNetworkFromFile) + " " + request.Trade + " " + request.Filename);

        public override Task<State> Hide(Empty request, ServerCallContext context) => Record(nameof(Hide));

        public override Task<State> Show(Empty request, ServerCallContext context) => Record(nameof(Show));

        public override Task<State> SaveProject(Empty request, ServerCallContext context) => Record(nameof(SaveProject));

        public override Task<State> SaveProjectAs(StringMessage request, ServerCallContext context) => Record(nameof(SaveProjectAs) + " " + request.Value);

        public override Task<State> Shutdown(Empty request, ServerCallContext context) => Record(nameof(Shutdown));

        private Task<State> Record(string call)
        {
            Calls.Enqueue(call);
            return Done();
        }

        /// <summary>
        /// Every command is answered with a State whose Error is false.
        /// </summary>
        private static Task<State> Done() => Task.FromResult(new State { Error = false });

        /// <summary>
        /// Tells StopServing whether the server is still up, so a test's own StopServing and the
        /// later one from Dispose do not shut it down twice.
        /// </summary>
        private bool _serving = true;

        public void StopServing()
        {
            if (_serving)
            {
                _serving = false;
                _server.ShutdownAsync().Wait();
            }
        }

        public void Dispose()
        {
            // The gRPC server goes first; if the test already stopped it, this call does nothing.
            StopServing();
            // As CalHydra does on shutdown: closing the pipes ends the proxy's listeners.
            Thread.Sleep(200);
            CalculationStateChangedServer.Instance.Dispose();
            MessageCollectionChangedServer.Instance.Dispose();
        }
    }
}
