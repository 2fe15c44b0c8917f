/*
 * Resolves assemblies the runtime cannot find by matching their simple name against the DLLs in
 * this module's own folder. The static constructor maps that folder once and subscribes the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Talrovel.Dpni.PowerShell
{
	public static class ModuleLoader
	{
		private static Dictionary<string, string> _assemblies;

		static ModuleLoader()
		{
			_assemblies = Directory.
				GetFiles(
					Path.GetDirectoryName(typeof(ModuleLoader).Assembly.Location), 
					"*.dll")
				.ToDictionary(
					a => Path.GetFileNameWithoutExtension(a), 
					a => a);

			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
		}

		/// <summary>
		/// Calling this is only a way to trigger the static constructor.
		/// </summary>
		public static void Init()
		{
		}
		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			var assemblyName = new System.Reflection.AssemblyName(args.Name);

			foreach (var item in _assemblies)
			{
				// The match ignores case, version and culture. Returning null for no match lets
				// resolution fail or fall to other handlers.
				if (string.Compare(item.Key, assemblyName.Name, true) == 0)
					return Assembly.LoadFrom(item.Value);				
			}

			return null;
		}
	}
}
