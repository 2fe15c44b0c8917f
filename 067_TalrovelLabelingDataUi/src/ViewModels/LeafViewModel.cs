using System;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    /// <summary>
    /// Represents a node in the hierarchy that has no children.
    /// </summary>
    public class LeafViewModel
    {
        /// <summary>
        /// All values are stored as given, without validation; Type is later written into mappings
        /// by its name.
        /// </summary>
        public LeafViewModel(Type type, string id, string displayName)
        {
            Type = type;
            Id = id;
            DisplayName = displayName;
        }

        public string Id { get; }

        public string DisplayName { get; }

        public Type Type { get; }
    }
}
