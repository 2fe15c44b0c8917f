/*
 * Looks up a named string in the assembly's resources for the given culture, and falls back to the
 * name itself when no entry exists.
 */
using System.Globalization;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Lorrivan.Simulation.Ui.Properties;

namespace Talrovel.Lorrivan.Simulation.Ui;

internal class LorrivanSimulationResourceLoader : IResourceLoader
{
    public string GetStringResource(string resourceName, CultureInfo cultureInfo)
    {
        return Resources.ResourceManager.GetString(resourceName, cultureInfo) ?? resourceName;
    }
}
