/*
 * Two cmdlets that hide or show the CalHydra application held by a piped-in container; each
 * forwards a single call and writes no output.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsCommon.Hide, "CalHydra")]
[OutputType(typeof(ICalHydraApplication))]
public class HideCalHydraCommand : PSCmdlet
{
    /// <summary>
    /// Because this takes pipeline input, piping several containers hides each one in turn.
    /// </summary>
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        CalHydraApplication.CalHydraApplication.Hide();
    }
}

[Cmdlet(VerbsCommon.Show, "CalHydra")]
[OutputType(typeof(ICalHydraApplication))]
public class ShowCalHydraCommand : PSCmdlet
{
    /// <summary>
    /// Like the hide cmdlet, several piped containers are each shown in turn.
    /// </summary>
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        CalHydraApplication.CalHydraApplication.Show();
    }
}
