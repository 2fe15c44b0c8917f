/*
 * Cmdlet that shuts down the CalHydra application held by a container, passed as a parameter or
 * from the pipeline; it writes nothing back to the pipeline.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsCommon.Exit, "CalHydra")]
[OutputType(typeof(ICalHydraApplication))]
public class ExitCalHydraCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        CalHydraApplication.CalHydraApplication.Shutdown();
    }
}
