/*
 * Three cmdlets for the CalHydra project: saving, opening and creating one. Each takes the
 * application container from the pipeline and forwards one call, and any file path is first
 * resolved against the current PowerShell location.
 */
using System.Management.Automation;
using Talrovel.Api.CalHydra;

namespace Talrovel.CalHydra.PowerShell;

[Cmdlet(VerbsData.Save, "CalHydraProject")]
public class SaveCalHydraProjectCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    /// <summary>
    /// Optional; when omitted or empty the parameterless save is used instead of saving to a given
    /// file.
    /// </summary>
    [Parameter(Position = 2)] public string Filename { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        // An empty string counts as no filename, so passing -Filename '' behaves exactly like
        // leaving it out.
        if (string.IsNullOrEmpty(Filename))
        {
            CalHydraApplication.CalHydraApplication.SaveProject();
        }
        else
        {
            CalHydraApplication.CalHydraApplication.SaveProject(GetUnresolvedProviderPathFromPSPath(Filename));
        }
    }
}

[Cmdlet(VerbsCommon.Open, "CalHydraProject")]
public class OpenCalHydraProjectCommand : PSCmdlet
{
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    [Parameter(Mandatory = true, Position = 2)]
    public string Filename { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        // Existence of the file is not checked here; the resolved path goes to the application as
        // is.
        CalHydraApplication.CalHydraApplication.OpenProject(GetUnresolvedProviderPathFromPSPath(Filename));
    }
}

[Cmdlet(VerbsCommon.New, "CalHydraProject")]
public class NewCalHydraProjectCommand : PSCmdlet
{
    /// <summary>
    /// Takes only the container; no template or file can be given for the new project.
    /// </summary>
    [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
    public PsCalHydraContainer CalHydraApplication { get; set; }

    protected override void ProcessRecord()
    {
        base.ProcessRecord();

        CalHydraApplication.CalHydraApplication.NewProject();
    }
}
