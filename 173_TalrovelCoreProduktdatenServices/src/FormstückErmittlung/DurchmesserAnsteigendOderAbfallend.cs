/*
 * Two-valued internal enum for a diameter that rises or falls.
 */
namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    internal enum DurchmesserAnsteigendOderAbfallend
    {
        Ansteigend,
        Abfallend,
    }
}
