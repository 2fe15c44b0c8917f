namespace Talrovel.Core.Simulation.Properties
{
   using Talrovel.Common.Utilities.Attributes;
   using System.Globalization;

   /// <summary>
   /// Load resources from the .resx resource files of the <seealso cref="Talrovel.Core.Simulation"/> project.
   /// </summary>
   internal class CoreSimulationResourceLoader : IResourceLoader
   {
      /// <summary>
      /// Returns null when the name is not present in the resources of this assembly.
      /// </summary>
      public string GetStringResource(string resourceName, CultureInfo cultureInfo)
      {
         return Resources.ResourceManager.GetString(resourceName, cultureInfo);
      }
   }
}
