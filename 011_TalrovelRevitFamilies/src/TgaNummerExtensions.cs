/*
 * The identity that a generated family carries (the generation-id parameter): the TGA number of its
 * product, which names the product within its catalogue.
 */
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families
{
    public static class TgaNummerExtensions
    {
        public static string GetFamilyId(this TgaNummer tgaNummer)
        {
            return tgaNummer.Nummer?.Trim() ?? string.Empty;
        }
    }
}
