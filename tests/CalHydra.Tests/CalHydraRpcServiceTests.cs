using System.Linq;
using CalHydra.gRpc;
using CalHydraProtoBuf;
using Grpc.Core;
using Xunit;

namespace CalHydra.Tests
{
    public class CalHydraRpcServiceTests
    {
        /// <summary>
        /// CalHydra's own gRPC service as CalHydraApp serves it for "GRPC port", asked by a client on 127.0.0.1 before
        /// its window is up: not running, no project, nothing modified.
        /// </summary>
        [Fact]
        public void BeforeItsWindowIsUpTheServiceReportsNotRunningAndNoProject()
        {
            var server = new Server
            {
                Services = { CalHydraProtoBufService.BindService(new CalHydraRpcService()) },
                Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) }
            };
            server.Start();
            var channel = new Channel("127.0.0.1", server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
            try
            {
                var client = new CalHydraProtoBufService.CalHydraProtoBufServiceClient(channel);

                Assert.False(client.GetCalHydraRunning(new Empty()).Value);
                Assert.Equal(string.Empty, client.GetProjectName(new Empty()).Value);
                Assert.False(client.GetProjectModified(new Empty()).Value);
            }
            finally
            {
                channel.ShutdownAsync().Wait();
                server.ShutdownAsync().Wait();
            }
        }
    }
}
