/*
 * Class-only attribute naming a ComponentType, read by reflection in ComponentDataExtensions to
 * map classes to kinds.
 */
using System;

namespace Talrovel.Api.ComponentData;
[AttributeUsage(AttributeTargets.Class)]
public class ComponentTypeAttribute : Attribute
{
    public ComponentTypeAttribute(ComponentType componentType)
    {
        ComponentType = componentType;
    }

    public ComponentType ComponentType { get; }
}
