/*
 * Returns a new document with the given components copied into an array, keeping the source
 * document's version and rooms.
 */
using Talrovel.Api.Upw;

namespace Talrovel.Core.Upw.CadApi;

public static class UpwDocumentExtensions
{
    public static UpwDocument WithComponents(
        this UpwDocument document,
        IEnumerable<UpwComponent> components)
    {
        return new UpwDocument(components.ToArray(), version: document.Version, rooms: document.Rooms);
    }
}
