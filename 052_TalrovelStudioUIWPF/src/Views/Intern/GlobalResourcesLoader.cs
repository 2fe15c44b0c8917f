/*
 * Merges the GlobalResources.xaml of each loaded assembly marked with TalrovelAssemblyAttribute
 * into the application's resources. It adds one dictionary per assembly, in the order the
 * AppDomain lists them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Talrovel.Studio.UI.WPF.Views.Intern
{
    public class GlobalResourcesLoader
    {
        public void LoadGlobalResources()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any()))
            {
                LoadGlobalResources(assembly);
            }
        }

        private void LoadGlobalResources(Assembly assembly)
        {
            var resourceName = "pack://application:,,,/" + assembly.FullName + ";component/GlobalResources.xaml";
            // An assembly without that resource makes loading fail with IOException, which is
            // swallowed so that assembly is skipped. Application.Current must exist.
            try
            {
                System.Windows.Application.Current.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary
                {
                    Source = new System.Uri(resourceName, UriKind.RelativeOrAbsolute)
                });
            }
            catch (IOException)
            {
            }
        }
    }
}
