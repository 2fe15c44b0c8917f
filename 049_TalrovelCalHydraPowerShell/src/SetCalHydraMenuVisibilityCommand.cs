/*
 * Cmdlet that shows or hides one menu item in the CalHydra application, passing the chosen item
 * and flag straight through.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsCommon.Set, "CalHydraMenuVisibility")]
public class SetCalHydraMenuVisibilityCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    [Parameter(Mandatory = true, Position = 2)]
    public CalHydraMenuItem MenuItem { get; set; }

    /// <summary>
    /// A mandatory bool, so it must be supplied explicitly, for example -Visible $false to hide the
    /// item.
    /// </summary>
    [Parameter(Mandatory = true, Position = 3)]
    public bool Visible { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        CalHydraApplication.CalHydraApplication.SetMenuVisible(MenuItem, Visible);
    }
}
