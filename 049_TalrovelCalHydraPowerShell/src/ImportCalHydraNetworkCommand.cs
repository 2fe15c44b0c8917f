/*
 * Cmdlet that imports a network file for the chosen trade into the CalHydra application held by
 * the container.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsData.Import, "CalHydraNetwork")]
public class ImportCalHydraNetworkCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    [Parameter(Mandatory = true, Position = 2)]
    public CalHydraTrade Trade { get; set; }

    [Parameter(Mandatory = true, Position = 3)]
    public string Filename { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        // The path is resolved against the current PowerShell location before it is handed to the
        // application, so relative paths are accepted.
        CalHydraApplication.CalHydraApplication.ImportNetwork(Trade, GetUnresolvedProviderPathFromPSPath(Filename));
    }
}
