/*
 * Fetches one component from an IComponentData source, chosen either by a ComponentType value or
 * by component class. A map built by reflection, filled once during type initialisation, turns a
 * class into its ComponentType. The generic overload uses that map and then defers to the
 * non-generic one, which queries with a single DatanormLink and keeps only the first match.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ComponentData.Contracts.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Material.ComponentData.Contracts
{
    public static class ComponentDataExtensions
    {
        private static readonly IReadOnlyDictionary<Type, ComponentType> ComponentTypes = CreateComponentTypesDictionary();

        private static IReadOnlyDictionary<Type, ComponentType> CreateComponentTypesDictionary()
        {
            // Inherited attributes are ignored, so a subclass is mapped only if it carries the
            // attribute itself.
            var types = typeof(ComponentType).Assembly.GetTypes().Where(t => t.GetCustomAttributes(typeof(ComponentTypeAttribute), false).Any());

            return types.ToDictionary(t => t, t => ((ComponentTypeAttribute)t.GetCustomAttribute(typeof(ComponentTypeAttribute), false)).ComponentType);
        }

        public static ComponentBase GetComponent(this IComponentData componentData, ComponentType componentType, string manufacturer, string articleNumber)
        {
            var components = componentData.GetComponents(componentType, new[] { new DatanormLink(manufacturer, articleNumber) });

            // Null and an empty array both give null.
            if (components == null || components.Length == 0)
            {
                return null;
            }

            return components[0];
        }

        public static T GetComponent<T>(this IComponentData componentData, string manufacturer, string orderNumber) where T : ComponentBase
        {
            if (ComponentTypes.ContainsKey(typeof(T)))
            {
                var componentType = ComponentTypes[typeof(T)];

                // The cast throws if the source returns a component of another class for that
                // type.
                return (T)componentData.GetComponent(componentType, manufacturer, orderNumber);
            }

            return null;
        }
    }
}
