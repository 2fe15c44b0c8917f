/*
 * Cmdlet that builds a small fixed potable-water network in memory and imports it into the wrapped
 * CalHydra application, with no file involved. The network is four components whose connection
 * positions line up end to end.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;
using Talrovel.Api.Upw;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsCommon.Open, "CalHydraDemoNetwork")]
public class OpenCalHydraDemoNetwork : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        // The chain starts with a one-connection component at the origin, runs 1.6 along x over
        // the first segment, then 0.6 along z over the second to the PWC connection of the
        // three-connection component at (1.6, 0, 0.6); that component's PWH and SW connections
        // match no other position. Every component uses the PWC medium and passes null as its last
        // argument, and the document passes null for its last two.
        var upwDocument = new UpwDocument(new[]
        {
            new UpwComponent(
                "38E4",
                "ANBOHRSCHELLE",
                UpwMedium.PWC,
                new[] { new UpwConnection("Neutraler Anschluss", new UpwPosition(0, 0, 0), 0) },
                null),
            new UpwComponent(
                "38E5",
                "PipeSegment",
                UpwMedium.PWC,
                new[]
                {
                    new UpwConnection("Anschluss1", new UpwPosition(0, 0, 0), 0),
                    new UpwConnection("Anschluss2", new UpwPosition(1.6, 0, 0), 0
                    )
                },
                null),
            new UpwComponent(
                "38E6",
                "PipeSegment",
                UpwMedium.PWC,
                new[]
                {
                    new UpwConnection("Anschluss1", new UpwPosition(1.6, 0, 0), 0),
                    new UpwConnection("Anschluss2", new UpwPosition(1.6, 0, .6), 0)
                },
                null),
            new UpwComponent(
                "38FC",
                "WASCHTISCH",
                UpwMedium.PWC,
                new[]
                {
                    new UpwConnection("PWC", new UpwPosition(1.6, 0, .6), 0),
                    new UpwConnection("PWH", new UpwPosition(1.4, 0, .6), 0),
                    new UpwConnection("SW", new UpwPosition(1.5, 0, .5), 0)
                },
                null)
        }, null, null);
        // Uses the ImportNetwork overload that takes a document object instead of a file path,
        // always for the potable water trade.
        CalHydraApplication.CalHydraApplication.ImportNetwork(CalHydraTrade.PotableWater, upwDocument);
    }
}
