using System;

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    /// <summary>
    /// Names the library component kind that a component class stands for in one trade.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class ComponentKindAttribute : Attribute
    {
        public ComponentKindAttribute(componentTrade trade, componentKind kind)
        {
            Trade = trade;
            Kind = kind;
        }

        public componentTrade Trade { get; }

        public componentKind Kind { get; }
    }
}
