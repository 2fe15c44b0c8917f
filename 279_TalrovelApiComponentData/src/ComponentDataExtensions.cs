/*
 * Looks up one catalogue component by manufacturer and article number through IComponentData. The
 * generic form maps the requested class to its ComponentType with a table built by reflection. It
 * then calls the non-generic form, which wraps the pair in a one-element DatanormLink array and
 * keeps only the first result. A null or empty result gives null.
 */
using Talrovel.Api.ComponentData.Components;
using Talrovel.Common.Domaintypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Api.ComponentData;

public static class ComponentDataExtensions
{
    /// <summary>
    /// Built once at type initialization. Because inherit is false, a subclass without its own
    /// ComponentTypeAttribute is not in the table.
    /// </summary>
    static readonly IReadOnlyDictionary<Type, ComponentType> ComponentTypes = CreateComponentTypesDictionary();

    private static IReadOnlyDictionary<Type, ComponentType> CreateComponentTypesDictionary()
    {
        var typesWithAttribute = typeof(ComponentType).Assembly.GetTypes()
            .Where(t => t.GetCustomAttributes(typeof(ComponentTypeAttribute), false).Any());

        return typesWithAttribute.ToDictionary(t => t, t => ((ComponentTypeAttribute)t.GetCustomAttribute(typeof(ComponentTypeAttribute), false)!).ComponentType);
    }

    public static ComponentBase? GetComponent(this IComponentData componentData, ComponentType componentType, string manufacturer, string articleNumber)
    {
        var components = componentData.GetComponents(componentType, new[] { new DatanormLink(manufacturer, articleNumber) });
        if (components == null || components.Length == 0)
        {
            return null;
        }
        return components[0];
    }

    /// <summary>
    /// An unmapped T, such as ComponentBase itself, returns null without querying. A returned
    /// component of another class makes the direct cast throw InvalidCastException.
    /// </summary>
    public static T? GetComponent<T>(this IComponentData componentData, string manufacturer, string orderNumber) where T: ComponentBase
    {
        if (ComponentTypes.ContainsKey(typeof(T)))
        {
            ComponentType module = ComponentTypes[typeof(T)];
            return (T?)componentData.GetComponent(module, manufacturer, orderNumber);
        }
        return default;
    }
}
