/*
 * Wraps the CalHydra application object passed between the cmdlets, exposing read-only status
 * properties that read the application on each access instead of caching values.
 */
using System;
using System.Management.Automation;
using Talrovel.Api.CalHydra;

namespace Talrovel.CalHydra.PowerShell;

public class PsCalHydraContainer
{
    public PsCalHydraContainer(ICalHydraApplication calHydraApplication)
    {
        CalHydraApplication = calHydraApplication;
    }

    /// <summary>
    /// Hidden from Get-Member and tab completion by default, while cmdlets still reach the
    /// application through it.
    /// </summary>
    [Hidden]
    public ICalHydraApplication CalHydraApplication { get; }

    public bool CalHydraRunning => CalHydraApplication.CalHydraRunning;
    public bool ProjectModified => CalHydraApplication.ProjectModified;
    public string ProjectName => CalHydraApplication.ProjectName;
    public bool Visible => CalHydraApplication.Visible;
    public Version Version => CalHydraApplication.Version;
}
