/*
 * Starts every component with an empty property set instead of null.
 */
namespace Talrovel.Core.BauteilLibrary.Model
{
    public partial class Component
    {
        public ComponentData ComponentData { get; set; } = new ComponentData();
    }
}
