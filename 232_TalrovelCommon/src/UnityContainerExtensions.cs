/*
 * Finds the concrete types assignable to T in a set of assemblies and registers each in a Unity
 * container as T under its own short name, then returns the registered types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;

namespace Talrovel.Common
{
    public static class UnityContainerExtensions
    {
        public static IEnumerable<Type> RegisterTypesAssignableFrom<T>(this IUnityContainer unityContainer)
        {
            // Without explicit assemblies, only already loaded assemblies whose full name contains
            // "Talrovel" are searched.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(assembly => assembly.FullName.Contains("Talrovel")).ToArray();
            return unityContainer.RegisterTypesAssignableFrom<T>(assemblies);
        }

        public static IEnumerable<Type> RegisterTypesAssignableFrom<T>(this IUnityContainer unityContainer, params Assembly[] searchedAssemblies)
        {
            var allTypes = searchedAssemblies.SelectMany(assembly => assembly.GetTypes());

            var typesToRegister = allTypes.Where(type => typeof(T).IsAssignableFrom(type) && !type.IsAbstract).ToList();

            foreach (var type in typesToRegister)
            {
                // The registration name is the type name without its namespace.
                unityContainer.RegisterType(typeof(T), type, type.Name);
            }

            return typesToRegister;
        }
    }
}
