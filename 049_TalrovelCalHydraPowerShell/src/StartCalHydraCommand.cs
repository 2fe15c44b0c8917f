/*
 * Starting point: creates a CalHydra application through the RPC factory and writes it wrapped in
 * a container, the object the other control cmdlets take as input.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra.Rpc;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsLifecycle.Start, "CalHydra")]
[OutputType(typeof(PsCalHydraContainer))]
public class StartCalHydraCommand : PSCmdlet
{
    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        var calHydraApplication = CalHydraApplicationFactory.CreateCalHydraApp();

        WriteObject(new PsCalHydraContainer(calHydraApplication));
    }
}
