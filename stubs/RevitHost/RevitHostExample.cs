// Host example standing in for Revit (which can't be had here): it does what Revit does with a
// plug-in, and no more. It loads the plug-in assembly, starts each IExternalApplication entry class
// (OnStartup), lets the application idle once, runs the IExternalCommand entry classes (all, or the
// ones named) on a stand-in document, and shuts the applications down (OnShutdown).
// Start: mono RevitHost.exe <plug-in.dll> [command class name ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public class RevitHostExample
    {
        private readonly TextWriter _log;

        public RevitHostExample(TextWriter log)
        {
            _log = log;
            UiControlledApplication = new UIControlledApplication(new Autodesk.Revit.ApplicationServices.Application());
        }

        public UIControlledApplication UiControlledApplication { get; }

        /// <summary>
        /// The document the commands run on.
        /// </summary>
        public Document Document { get; set; } = new Document("Projekt1", false);

        /// <summary>
        /// Runs the plug-in's entry classes in Revit's order and gives the result of each call, in
        /// the order made ("Name.OnStartup" -> result).
        /// </summary>
        public IList<KeyValuePair<string, Result>> Run(Assembly plugIn, params string[] commandNames)
        {
            var results = new List<KeyValuePair<string, Result>>();
            var types = LoadableTypes(plugIn).Where(IsEntryClass).ToArray();

            var applications = types.Where(t => typeof(IExternalApplication).IsAssignableFrom(t))
                .Select(t => (IExternalApplication)Activator.CreateInstance(t)).ToList();
            foreach (var application in applications)
            {
                results.Add(Call(application.GetType().Name + ".OnStartup", () => application.OnStartup(UiControlledApplication)));
            }

            var uiApplication = new UIApplication(UiControlledApplication, Document);
            UiControlledApplication.RaiseIdling(uiApplication);

            var commands = types.Where(t => typeof(IExternalCommand).IsAssignableFrom(t))
                .Where(t => commandNames.Length == 0 || commandNames.Contains(t.Name) || commandNames.Contains(t.FullName));
            foreach (var type in commands)
            {
                var command = (IExternalCommand)Activator.CreateInstance(type);
                string message = "";
                var elements = new ElementSet();
                results.Add(Call(type.Name + ".Execute", () => command.Execute(new ExternalCommandData { Application = uiApplication }, ref message, elements)));
                if (!string.IsNullOrEmpty(message))
                    _log.WriteLine("  message: " + message);
            }

            foreach (var application in applications)
            {
                results.Add(Call(application.GetType().Name + ".OnShutdown", () => application.OnShutdown(UiControlledApplication)));
            }
            return results;
        }

        /// <summary>
        /// The plug-in's types that load here; a type whose base (a WPF window, say) this runtime
        /// lacks is left out, as its entry classes don't need it.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes(Assembly plugIn)
        {
            try
            {
                return plugIn.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static bool IsEntryClass(Type t)
        {
            try
            {
                return t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null
                       && (typeof(IExternalApplication).IsAssignableFrom(t) || typeof(IExternalCommand).IsAssignableFrom(t));
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        private KeyValuePair<string, Result> Call(string name, Func<Result> call)
        {
            Result result;
            try
            {
                result = call();
            }
            catch (Exception e)
            {
                // Revit reports an exception that leaves a plug-in's entry as a failure.
                _log.WriteLine(name + " threw " + e.GetType().Name + ": " + e.Message);
                result = Result.Failed;
            }
            _log.WriteLine(name + ": " + result);
            return new KeyValuePair<string, Result>(name, result);
        }

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: RevitHost.exe <plug-in.dll> [command class name ...]");
                return 2;
            }
            var plugIn = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            var results = new RevitHostExample(Console.Out).Run(plugIn, args.Skip(1).ToArray());
            return results.All(r => r.Value != Result.Failed) ? 0 : 1;
        }
    }
}
