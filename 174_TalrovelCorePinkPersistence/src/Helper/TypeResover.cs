/*
 * Looks up a type by name while tolerating an assembly version other than the one loaded. While
 * Type.GetType runs, a temporary AssemblyResolve handler retries a failed assembly load by its
 * simple name alone. Any exception during the lookup yields null, and the handler and flag are
 * removed on every path.
 */
using System;
using System.Reflection;

namespace Talrovel.Core.PinkPersistence.Helper
{
    internal static class TypeResover
    {
        /// <summary>
        /// AssemblyResolve fires for loads on any thread, so this per-thread flag limits the
        /// handler to loads started by GetTypeFromAnyAssemblyVersion on the same thread.
        /// </summary>
        [ThreadStatic]
        private static bool _isGetTypeRunningOnThisThread;

        public static Type GetTypeFromAnyAssemblyVersion(string typeName)
        {
            ResolveEventHandler resolver = OnAssemblyResolve;
            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += resolver;
                _isGetTypeRunningOnThisThread = true;
                return Type.GetType(typeName);
            }
            catch
            {
                return null;
            }
            finally
            {
                _isGetTypeRunningOnThisThread = false;
                AppDomain.CurrentDomain.AssemblyResolve -= resolver;
            }
        }


        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assemblyToReturn = null;

            if (_isGetTypeRunningOnThisThread)
            {
                var name = args.Name;
                var assemblyName = new AssemblyName(name);

                if (assemblyName.Name == name)
                    return null;

                assemblyToReturn = ((AppDomain)sender).Load(assemblyName.Name);
            }

            return assemblyToReturn;
        }
    }
}
