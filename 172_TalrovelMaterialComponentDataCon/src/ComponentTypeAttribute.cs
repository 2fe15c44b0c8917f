/*
 * Tags a class with its ComponentType so ComponentDataExtensions can map the class to that value.
 */
using System;

namespace Talrovel.Material.ComponentData.Contracts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ComponentTypeAttribute : Attribute
    {
        public ComponentTypeAttribute(ComponentType componentType)
        {
            ComponentType = componentType;
        }

        public ComponentType ComponentType { get; }
    }
}
