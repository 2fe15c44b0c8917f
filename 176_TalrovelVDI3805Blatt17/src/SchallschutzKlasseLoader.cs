/*
 * Looks up named strings in this assembly's resources for the given culture; a name that is not
 * found yields null.
 */
using Talrovel.VDI3805.Tools;
using System.Globalization;

namespace Talrovel.VDI3805.Blatt17
{
 public class SchallschutzKlasseLoader : IResourceLoader
 {
  public string GetStringResource(string resourceName, CultureInfo cultureInfo)
  {
   return Properties.Resources.ResourceManager.GetString(resourceName, cultureInfo);
  }
 }
}
