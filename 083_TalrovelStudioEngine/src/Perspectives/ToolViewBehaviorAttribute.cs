using System;

namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>
    /// Marks a tool view and tells how it behaves in one perspective (PerspectiveId) or, without an id, by default:
    /// whether it is forbidden there, shown on its own (AutoShow) and active.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class ToolViewBehaviorAttribute : Attribute
    {
        public string PerspectiveId { get; set; }

        public bool IsForbidden { get; set; }

        public bool AutoShow { get; set; }

        public bool IsActiveByDefault { get; set; }
    }
}
