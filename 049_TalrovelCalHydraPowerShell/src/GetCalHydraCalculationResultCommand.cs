/*
 * Cmdlet that fetches the calculation result for one trade from the wrapped CalHydra application
 * and writes it to the pipeline.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;
using Talrovel.Api.Hydraulic.Common;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsCommon.Get, "CalHydraCalculationResult")]
[OutputType(typeof(CalculationResult))]
public class GetCalHydraCalculationResultCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    [Parameter(Mandatory = true, Position = 2)]
    public CalHydraTrade Trade { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        // One result is written for each container that arrives on the pipeline, all for the same
        // trade.
        WriteObject(CalHydraApplication.CalHydraApplication.GetCalculationResult(Trade));
    }
}
