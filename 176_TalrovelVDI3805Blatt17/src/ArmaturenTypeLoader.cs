/*
 * Implements IResourceLoader by looking up each named string in this assembly's resources for the
 * given culture.
 */
using Talrovel.VDI3805.Tools;
using System.Globalization;

namespace Talrovel.VDI3805.Blatt17
{
 public class ArmaturenTypeLoader : IResourceLoader
 {
  public string GetStringResource(string resourceName, CultureInfo cultureInfo)
  {
   return Properties.Resources.ResourceManager.GetString(resourceName, cultureInfo);
  }
 }
}
