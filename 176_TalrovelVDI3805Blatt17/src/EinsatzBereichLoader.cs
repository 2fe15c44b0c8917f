/*
 * Resolves string resources by name and culture through this assembly's ResourceManager, as
 * IResourceLoader requires.
 */
using Talrovel.VDI3805.Tools;
using System.Globalization;

namespace Talrovel.VDI3805.Blatt17
{
 public class EinsatzBereichLoader : IResourceLoader
 {
  public string GetStringResource(string resourceName, CultureInfo cultureInfo)
  {
   return Properties.Resources.ResourceManager.GetString(resourceName, cultureInfo);
  }
 }
}
