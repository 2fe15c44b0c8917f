namespace Talrovel.Common.PinkPersistence.Helper
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Stellt eine Methode zur Verfügung, um Typnamen zu Type-Objekten zu konvertieren,
    /// wenn sie beliebige Assembly-Namen beinhalten.
    /// </summary>
    internal static class TypeResover
    {
        /// <summary>
        /// Gibt an, ob GetType(String) im aktuellen Thread ausgeführt wird.
        /// </summary>
        [ThreadStatic]
        private static bool _isGetTypeRunningOnThisThread = false;

        /// <summary>
        /// Konvertiert einen angegebenen Typnamen in ein Type-Objekt.
        /// </summary>
        /// <param name="typeName">Der zu konvertierende Typname.</param>
        /// <returns>Type-Objekt, das dem TypeName entspricht.</returns>
        public static Type GetTypeFromAnyAssemblyVersion(string typeName)
        {
            // The handler is attached only for the duration of one GetType call and removed in
            // finally even when that call fails.
            ResolveEventHandler eventHandler = new ResolveEventHandler(OnAssemblyResolve);

            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += eventHandler;
                // The flag is thread-static, so a resolve event raised for another thread's load
                // is ignored by this handler.
                _isGetTypeRunningOnThisThread = true;

                return Type.GetType(typeName);
            }
            catch
            {
                // Any failure to resolve the type is reported as null instead of an exception.
                return null;
            }
            finally
            {
                _isGetTypeRunningOnThisThread = false;
                AppDomain.CurrentDomain.AssemblyResolve -= eventHandler;
            }
        }

        /// <summary>
        /// Gibt eine Assembly-Instanz mit einem beliebigen Versionsnamen zurück.
        /// Wird vom AssemblyResolve-Ereignishandler aufgerufen.
        /// </summary>
        /// <param name="sender">Der Ereigniserzeuger.</param>
        /// <param name="args">Die AssemblyResolve-Ereignisargumente.</param>
        /// <returns>Eine Assembly-Instanz mit einem beliebigen Versionsnamen.</returns>
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly asm = null;
            if (_isGetTypeRunningOnThisThread)
            {
                AssemblyName assemblyName = new AssemblyName(args.Name);
                // Only a full display name (with version or key) is retried; a bare simple name is
                // left alone, so the handler does not call Load again with the same name.
                if (assemblyName.Name != args.Name)
                {
                    // Loading by simple name alone accepts whatever version of the assembly can be
                    // found.
                    asm = ((AppDomain)sender).Load(assemblyName.Name);
                }
            }
            return asm;
        }
    }
}
