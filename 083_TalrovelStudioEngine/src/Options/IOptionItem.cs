/*
 * Describes an option entry through four settable string properties, one of them its Name.
 */
namespace Talrovel.Studio.Engine.Options
{
    public interface IOptionItem
    {
        string Name { get; set; }
        string Beschreibung { get; set; }
        string Kategorie { get; set; }
        string Sortierung { get; set; }
    }
}
