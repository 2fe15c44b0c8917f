// Host example standing in for BricsCAD (which can't be had here): it does what BricsCAD does with a
// .NET plug-in loaded by NETLOAD, and no more. It opens a drawing, loads the plug-in assembly,
// calls Initialize on each IExtensionApplication class, registers each static method marked
// CommandMethod under its global name, runs the commands typed (all names case-insensitive, as on
// the command line) and calls Terminate when the session ends.
// Start: mono BricsCadHost.exe <plug-in.dll> [command ...]   (e.g. Talrovel.Dpni.BricsCadLoader.dll ShowHelp)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bricscad.ApplicationServices;
using Teigha.Runtime;

namespace BricsCadHost
{
    public class BricsCadHostExample
    {
        private readonly Dictionary<string, MethodInfo> _commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly List<IExtensionApplication> _applications = new List<IExtensionApplication>();

        public IEnumerable<string> Commands => _commands.Keys;

        /// <summary>
        /// NETLOAD: the plug-in and the assemblies beside it are loaded, its extension applications
        /// started and its commands registered; a command name registered twice is refused.
        /// </summary>
        public void NetLoad(Assembly plugIn)
        {
            var folder = Path.GetDirectoryName(plugIn.Location);
            var types = new List<Type>();
            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(file); }
                catch (BadImageFormatException) { continue; }
                if (assembly == plugIn || assembly.GetReferencedAssemblies().Any(r => r.Name == typeof(CommandMethodAttribute).Assembly.GetName().Name))
                    types.AddRange(LoadableTypes(assembly));
            }

            foreach (var type in LoadableTypes(plugIn).Where(t => Loads(() => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract)))
            {
                var application = (IExtensionApplication)Activator.CreateInstance(type);
                application.Initialize();
                _applications.Add(application);
            }

            foreach (var method in types.Where(t => Loads(() => t.GetMethods(BindingFlags.Public | BindingFlags.Static) != null))
                                        .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)))
            {
                var commands = new CommandMethodAttribute[0];
                if (!Loads(() => (commands = method.GetCustomAttributes<CommandMethodAttribute>().ToArray()) != null))
                    continue;
                foreach (var command in commands)
                {
                    if (_commands.ContainsKey(command.GlobalName))
                        throw new InvalidOperationException($"Command {command.GlobalName} is already registered.");
                    _commands.Add(command.GlobalName, method);
                }
            }
        }

        /// <summary>Runs a command as typed on the command line; an unknown one is reported, as BricsCAD does.</summary>
        public void RunCommand(string name)
        {
            if (!_commands.TryGetValue(name, out var method))
                throw new ArgumentException($"Unknown command \"{name.ToUpperInvariant()}\".");
            try
            {
                method.Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Terminate()
        {
            foreach (var application in _applications)
                application.Terminate();
            _applications.Clear();
        }

        // A type whose base or fields come from a library this machine lacks (WPF under Mono) cannot be
        // loaded; it is neither an extension application nor holds commands the host can run here.
        private static bool Loads(Func<bool> check)
        {
            try { return check(); }
            catch (TypeLoadException) { return false; }
            catch (FileNotFoundException) { return false; }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: BricsCadHost <plug-in.dll> [command ...]");
                return 2;
            }

            Application.DocumentManager.Add("Drawing1.dwg");
            var host = new BricsCadHostExample();
            host.NetLoad(Assembly.LoadFrom(Path.GetFullPath(args[0])));
            Console.WriteLine("Commands: " + string.Join(", ", host.Commands.OrderBy(c => c)));
            var result = 0;
            foreach (var command in args.Skip(1))
            {
                try
                {
                    host.RunCommand(command);
                    Console.WriteLine(command + ": done");
                }
                catch (System.Exception e)
                {
                    Console.WriteLine($"{command}: {e.GetType().Name}: {e.Message}");
                    result = 1;
                }
            }

            // A plug-in that fails to end (as 251's does under Mono, on its WPF panel) is reported like a failed command.
            try
            {
                host.Terminate();
            }
            catch (System.Exception e)
            {
                Console.WriteLine($"Terminate: {e.GetType().Name}: {e.Message}");
                result = 1;
            }

            return result;
        }
    }
}
