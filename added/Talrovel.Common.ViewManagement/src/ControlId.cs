/*
 * Names one dockable tool view: a fixed key and the caption shown to the user. Two ids with the
 * same key are the same view, so an id can key the panels of a tool view manager.
 */
namespace Talrovel.Common.ViewManagement
{
    public class ControlId
    {
        public ControlId(string id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
        }

        public string Id { get; }

        public string DisplayName { get; }

        public override bool Equals(object obj) => obj is ControlId other && other.Id == Id;

        public override int GetHashCode() => Id?.GetHashCode() ?? 0;

        public override string ToString() => DisplayName;
    }
}
