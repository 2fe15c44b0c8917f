/*
 * Supplies localized strings by looking the given name up in this assembly's Resources, through
 * its ResourceManager, for the requested culture.
 */
using System.Globalization;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Properties;

namespace Talrovel.Material.TechnicalData.Tooling
{
  internal class TechnicalDataResourceLoader : IResourceLoader
  {
    #region Implementation of IResourceLoader

    public string GetStringResource(string resourceName, CultureInfo cultureInfo)
    {
      return Resources.ResourceManager.GetString(resourceName, cultureInfo);
    }

    #endregion
  }
}
