using System.Linq;
using Talrovel.Api.Upw;

namespace CalHydra.Projekt
{
    /// <summary>
    /// Prepares an imported network for the calculation: a component id stands once (the view model
    /// finds a changed component by its id), so of components sharing an id only the first is kept.
    /// </summary>
    public static class UpwCleaner
    {
        public static UpwDocument Clean(UpwDocument upwDocument)
        {
            var components = upwDocument.Components.GroupBy(c => c.Id).Select(g => g.First()).ToArray();
            return components.Length == upwDocument.Components.Length
                ? upwDocument
                : new UpwDocument(components, upwDocument.Name, upwDocument.Version, upwDocument.Rooms);
        }
    }
}
