/*
 * Discovers every concrete class of its own assembly that lies below the components namespace and
 * is not a pipe segment, and keeps them in a dictionary keyed by full component name. Discovery
 * runs once at type initialisation and again on each Refresh. Each entry's name comes from a
 * DisplayNameAttribute or else the type name, its namespace is the part below the components
 * prefix, and its display label is built from resource strings for every namespace segment plus
 * the name. Lookups search that dictionary case-insensitively and return the stored ComponentInfo
 * or null.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken;
using Talrovel.Api.Hydraulic.Properties;

namespace Talrovel.Api.Hydraulic.Common
{
    /// <summary>
    ///     Utility Klasse welche einem erlaubt auf die komponenten zur laufzeit zugriefen.
    /// </summary>
    public static class ComponentUtils
    {
        #region Fields

        /// <summary>
        /// The prefix ends in a dot, so a type placed directly in the Components namespace, with no
        /// further segment, never passes the filter in Refresh.
        /// </summary>
        private const string ComponentNamespace = "Talrovel.Api.Hydraulic.Common.Components.";

        /// <summary>
        /// Replaced as a whole by Refresh rather than updated, so callers holding an earlier
        /// snapshot keep the old entries.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, ComponentInfo> Components;

        #endregion

        #region Constructors

        static ComponentUtils()
        {
            Components = new System.Collections.Generic.Dictionary<string, ComponentInfo>();
            // The empty dictionary is replaced at once; if two discovered types share a full name,
            // ToDictionary throws and type initialisation fails.
            Refresh();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Ermittelt alle verfügbaren Komponenten.
        /// </summary>
        /// <returns>Sämtliche</returns>
        public static ComponentInfo[] GetAllComponents()
        {
            // ToArray copies the current values, so a later Refresh does not alter an array
            // already returned.
            return Components.Values.ToArray();
        }

        /// <summary>
        ///     Ermittelt den vollqualifizierten Namen einer Komponente
        /// </summary>
        /// <param name="component">
        ///     Type einer Komponente.
        /// </param>
        public static string GetComponentFullName(Type component)
        {
            // For example, a type Ventil in namespace
            // Talrovel.Api.Hydraulic.Common.Components.Allgemein carrying [DisplayName("V2")] gives
            // "Allgemein.V2", which is also its dictionary key.
            return GetComponentNameSpace(component) + "." + GetComponentName(component);
        }

        /// <summary>
        ///     Ermittelt den Namen einer Komponente.
        /// </summary>
        public static string GetComponentName(Type component)
        {
            var att = component.GetCustomAttribute<DisplayNameAttribute>();
            return att == null ? component.Name : att.DisplayName;
        }

        /// <summary>
        ///     Ermittelt den Namespace einer Komponente.
        /// </summary>
        public static string GetComponentNameSpace(Type component)
        {
            // Replace removes the prefix wherever it occurs, so
            // Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken becomes
            // "Allgemein.Teilstrecken"; Refresh only passes types with a non-null namespace here.
            return component.Namespace.Replace(ComponentNamespace, "");
        }

        public static ComponentInfo TryGetComponent(string ns, string typeName)
        {
            return TryGetComponent(ns + "." + typeName);
        }

        public static ComponentInfo TryGetComponent(string fullTypeName)
        {
            // Keys are compared lower-cased; no match yields the default pair whose Value is null,
            // and two keys differing only in case make SingleOrDefault throw.
            return Components.SingleOrDefault(c => c.Key.ToLower() == fullTypeName.ToLower()).Value;
        }

        internal static void Refresh()
        {
            // Keeps non-abstract types only, which also drops static classes, and excludes
            // anything assignable to PipeSegment.
            var types = typeof(ComponentUtils).Assembly.GetTypes().
                Where(
                      t =>
                          t.Namespace != null && t.Namespace.StartsWith(ComponentNamespace) && !t.IsAbstract &&
                          (!t.IsAbstract || !t.IsSealed) && !typeof(PipeSegment).IsAssignableFrom(t));

            Components = types.ToDictionary(GetComponentFullName, GetComponentInfo);
        }

        private static string GetComponentDisplayName(Type component)
        {
            var @namespace = GetComponentNameSpace(component).Split('.');

            var namespaceDisplayName = string.Empty;
            // Every namespace segment needs its own resource string; the first missing one makes
            // the whole label empty.
            foreach (var ns in @namespace)
            {
                var name = (string) Resources.ResourceManager.GetObject(ns);
                if (string.IsNullOrEmpty(name))
                    return string.Empty;
                namespaceDisplayName += name + ".";
            }

            // The label key is the component name, so the DisplayName value when present; segments
            // labelled "General" and "Sections" with a name labelled "Valve" give
            // "General.Sections.Valve".
            var resourceKey = GetComponentName(component);
            var displayName = (string) Resources.ResourceManager.GetObject(resourceKey);

            if (!string.IsNullOrEmpty(displayName))
                return namespaceDisplayName + displayName;

            return string.Empty;
        }

        private static ComponentInfo GetComponentInfo(Type component)
        {
            return new ComponentInfo(component, GetComponentFullName(component), GetComponentName(component),
                                     GetComponentNameSpace(component), GetComponentDisplayName(component));
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// All values are fixed at discovery except Name and Namespace, which stay settable;
        /// DisplayName is empty when any label was missing.
        /// </summary>
        public class ComponentInfo
        {
            public ComponentInfo(Type type, string fullName, string name, string @namespace, string displayName)
            {
                FullName = fullName;
                DisplayName = displayName;
                Type = type;
                Namespace = @namespace;
                Name = name;
            }

            public string DisplayName { get; }
            public string FullName { get; }
            public string Name { get; set; }
            public string Namespace { get; set; }
            public Type Type { get; }
        }

        #endregion
    }
}
