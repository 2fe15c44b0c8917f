using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Common
{
    /// <summary>
    /// Finds the concrete classes that can be assigned to a type, in the given assemblies or, when
    /// none are given, in all assemblies loaded into the current application domain.
    /// </summary>
    public static class TypesSearcher
    {
        public static IEnumerable<Type> GetTypesAssignableFrom<T>(params Assembly[] searchedAssemblies)
        {
            var assemblies = searchedAssemblies == null || searchedAssemblies.Length == 0
                ? AppDomain.CurrentDomain.GetAssemblies()
                : searchedAssemblies;
            var baseType = typeof(T);
            return assemblies.SelectMany(GetLoadableTypes)
                .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && baseType.IsAssignableFrom(t));
        }

        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
