/*
 * Runs the CalHydra PowerShell cmdlets through CalHydraPowerShellHost against FakeCalHydra and
 * checks what reaches the gRPC side. Session loads the cmdlets from the assembly that holds
 * PsCalHydraContainer and wraps a proxy on the fake's port in that container. The container is
 * passed as the third argument of Run to every cmdlet that talks to CalHydra. Args builds the
 * named-parameter dictionaries. Assertions then compare the fake's recorded calls, trade, menu
 * message and imported network with what the cmdlets were asked to do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Talrovel.Api.CalHydra.Rpc;
using Talrovel.CalHydra.PowerShell;
using Xunit;

namespace CalHydra.Tests
{
    public class CalHydraCmdletTests
    {
        private static (CalHydraPowerShellHost.PowerShellHost host, PsCalHydraContainer calHydra) Session(FakeCalHydra fake)
        {
            var host = new CalHydraPowerShellHost.PowerShellHost();
            host.Import(typeof(PsCalHydraContainer).Assembly);
            return (host, new PsCalHydraContainer(new CalHydraRpcProxy(fake.Port)));
        }

        /// <summary>
        /// Parameter names become dictionary keys, so giving the same name twice makes ToDictionary
        /// throw.
        /// </summary>
        private static Dictionary<string, object> Args(params (string name, object value)[] args) => args.ToDictionary(a => a.name, a => a.value);

        [Fact]
        public void TheCmdletsLoadTheDemoNetworkAndSaveTheCalculationResult()
        {
            // A random file name in the temp folder keeps runs from colliding; the file is deleted
            // once the fake is disposed.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            using (var fake = new FakeCalHydra { Result = CalHydraApiTests.Result("Demo") })
            {
                var (host, calHydra) = Session(fake);

                host.Run("Open-CalHydraDemoNetwork", null, calHydra);
                // Run returns the cmdlet output; its single object is the CalculationResult handed
                // unchanged to Save-CalHydraCalculationResult, which is run without the container.
                var result = host.Run("Get-CalHydraCalculationResult", Args(("Trade", "WasteWater")), calHydra).Single();
                host.Run("Save-CalHydraCalculationResult", Args(("CalculationResult", result), ("Filename", file)));

                // The demo network is sent by the cmdlet itself, and these four ids in this order,
                // with the wastewater trade, are what the fake reads back.
                Assert.Equal(new[] { "38E4", "38E5", "38E6", "38FC" }, fake.ImportedNetwork.Components.Select(c => c.Id));
                Assert.Equal(CalHydraProtoBuf.CalHydraTrade.Wastewater, fake.Trade);
                var xml = new XmlDocument();
                xml.Load(file);
                Assert.Equal("CalculationResult", xml.DocumentElement.Name);
                Assert.Contains("Demo", xml.DocumentElement.OuterXml);
            }

            File.Delete(file);
        }

        [Fact]
        public void ProjectAndWindowCommandsReachCalHydra()
        {
            using (var fake = new FakeCalHydra())
            {
                var (host, calHydra) = Session(fake);

                host.Run("Set-CalHydraMenuVisibility", Args(("MenuItem", "ImportNetwork"), ("Visible", false)), calHydra);
                host.Run("Hide-CalHydra", null, calHydra);
                host.Run("Show-CalHydra", null, calHydra);
                host.Run("New-CalHydraProject", null, calHydra);
                // Relative file names arrive at the fake as full paths, which is why the expected
                // list below builds them with Path.GetFullPath against the current directory.
                host.Run("Open-CalHydraProject", Args(("Filename", "alt.dencalc")), calHydra);
                host.Run("Import-CalHydraNetwork", Args(("Trade", "Heating"), ("Filename", "netz.upw")), calHydra);
                host.Run("Save-CalHydraProject", null, calHydra);
                // Without Filename the cmdlet sends SaveProject; with one it sends SaveProjectAs.
                host.Run("Save-CalHydraProject", Args(("Filename", "projekt.chp")), calHydra);
                host.Run("Exit-CalHydra", null, calHydra);

                // SetMenuVisible only stores its message and does not enqueue into Calls, so it is
                // checked here and is missing from the expected list.
                Assert.Equal(CalHydraProtoBuf.CalHydraMenuItem.ImportNetwork, fake.MenuItem.Menuitem);
                Assert.False(fake.MenuItem.Visible);
                // Shutdown can reach the fake after Exit-CalHydra returns, so the test polls up to
                // 50 times at 100 ms, about 5 s, before comparing.
                for (var i = 0; i < 50 && !fake.Calls.Contains("Shutdown"); i++)
                {
                    Thread.Sleep(100);
                }

                // Calls keeps arrival order, so this also checks that the cmdlets' requests
                // reached the fake in the order they were run.
                Assert.Equal(new[]
                {
                    "Hide", "Show", "NewProject", "OpenProject " + Path.GetFullPath("alt.dencalc"),
                    "ImportNetworkFromFile Heating " + Path.GetFullPath("netz.upw"), "SaveProject",
                    "SaveProjectAs " + Path.GetFullPath("projekt.chp"), "Shutdown"
                }, fake.Calls);
            }
        }
    }
}
