/*
 * Two fixed identifiers: the name used for an unknown manufacturer and the neutral manufacturer
 * id.
 */
namespace Talrovel.Core.Manufacturer
{
    public static class ManufacturerDefaults
    {
        public const string UnknownManufacturerName = "unbekannt";
        public const string NeutralManufacturerId = "neutral";
    }
}
