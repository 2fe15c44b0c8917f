/*
 * Registers every type that TypesSearcher finds assignable to T as a named mapping from T in a
 * Unity container, and returns the found types.
 */
using Talrovel.Common;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.Services.Extensions
{
    public static class UnityContainerExtensions
    {
        public static IEnumerable<System.Type> RegisterTypesAssignableFrom<T>(this IUnityContainer unityContainer)
        {
            // ToArray fixes the search result, so registration and the returned sequence see the
            // same types without searching twice.
            var types = TypesSearcher.GetTypesAssignableFrom<T>().ToArray();
            RegisterTypes<T>(unityContainer, types);
            return types;
        }

        public static IEnumerable<System.Type> RegisterTypesAssignableFrom<T>(this IUnityContainer unityContainer, params Assembly[] searchedAssemblies)
        {
            var types = TypesSearcher.GetTypesAssignableFrom<T>(searchedAssemblies).ToArray();
            RegisterTypes<T>(unityContainer, types);
            return types;
        }

        private static void RegisterTypes<T>(this IUnityContainer unityContainer, IEnumerable<Type> types)
        {
            var baseType = typeof(T);
            foreach (var type in types)
            {
                // Mappings are keyed by the type's simple Name, so several implementations of T
                // can be resolved side by side by name.
                unityContainer.RegisterType(baseType, type, type.Name);
            }
        }
    }
}
