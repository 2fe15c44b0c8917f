/*
 * Exercises the OpenPipework and ShowPipework cmdlets by calling Invoke directly. A two-component
 * document is saved to a temporary .upw file, reopened, then printed while Console.Out is
 * redirected to a StringWriter. A second test checks that opening a file that doesn't exist throws
 * an IOException or a subtype.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Dpni.PowerShell;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>The cmdlets of the DPNI PowerShell module, run as the engine runs them for one input record.</summary>
    public class DpniPowerShellTests
    {
        [Fact]
        public void APipeworkFileIsOpenedAndItsComponentsAndConnectionsAreShown()
        {
            // A fresh random name keeps runs from colliding; the finally block below deletes the
            // file.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".upw");
            // The pipe has two connections and the valve one, which gives the three connection
            // lines expected below.
            var network = new UpwDocument(new[]
            {
                new UpwComponent("1A", "PipeSegment", UpwMedium.PWC, new[]
                {
                    new UpwConnection("a", new UpwPosition(0, 0, 0), 0),
                    new UpwConnection("b", new UpwPosition(2, 0, 0), 0)
                }, null),
                new UpwComponent("1B", "Ventil", UpwMedium.PWC, new[] { new UpwConnection("a", new UpwPosition(2, 0, 0), 0) }, null)
            }, "Netz");
            UpwXmlSerializer.SaveUpw(file, network);
            try
            {
                // Cast and Single require the cmdlet to emit exactly one object, and IsType
                // requires it to be a UpwDocument.
                var opened = Assert.IsType<UpwDocument>(new OpenPipework { Filename = file }.Invoke().Cast<object>().Single());
                Assert.Equal(new[] { "1A", "1B" }, opened.Components.Select(c => c.Id));

                // The original writer is kept and restored in finally, so a failing assertion
                // can't leave the console redirected for other tests.
                var console = Console.Out;
                var output = new StringWriter();
                Console.SetOut(output);
                try
                {
                    // ShowPipework writes only to the console and emits nothing into the pipeline.
                    Assert.Empty(new ShowPipework { Pipework = opened }.Invoke().Cast<object>());
                }
                finally
                {
                    Console.SetOut(console);
                }

                // RemoveEmptyEntries drops blank lines, so index 0 is the header line.
                var lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("Pipework", lines[0]);
                // Each component, then each of its connections one level deeper.
                Assert.Equal(2, lines.Count(l => l.StartsWith("  └─ ")));
                // Three = two connections on the pipe plus one on the valve.
                Assert.Equal(3, lines.Count(l => l.StartsWith("\t└─ ")));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OpeningAMissingFileFails()
        {
            // The random file name is never created, so the open must fail.
            Assert.ThrowsAny<IOException>(() => new OpenPipework { Filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".upw") }.Invoke());
        }
    }
}
