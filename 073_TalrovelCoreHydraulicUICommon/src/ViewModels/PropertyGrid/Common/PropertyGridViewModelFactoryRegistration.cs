/*
 * Static registry that the factory reads: view model assemblies are added without duplicates, and
 * optional object-to-type mappings are tried in registration order, where the first non-null
 * result wins. Assemblies must be registered before the factory first resolves by convention,
 * because it caches its type scan.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    public static class PropertyGridViewModelFactoryRegistration
    {
        private static readonly List<Func<object, Type>> HardCodedTypeMappings = new List<Func<object, Type>>();

        internal static readonly List<Assembly> ViewModelAssemblies = new List<Assembly>();

        public static void Register(IEnumerable<Assembly> viewModelAssemblies, Func<object, Type> mapping = null)
        {
            foreach (var assembly in viewModelAssemblies)
            {
                if (!ViewModelAssemblies.Contains(assembly))
                {
                    ViewModelAssemblies.Add(assembly);
                }
            }

            // Passing no mapping registers only the assemblies.
            if (mapping != null)
            {
                HardCodedTypeMappings.Add(mapping);
            }
        }

        public static Type TryGetHardCodedTypeMapping(object objekt)
        {
            foreach (var typeResolver in HardCodedTypeMappings)
            {
                var result = typeResolver(objekt);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }
    }
}
