/*
 * Declares the rendering of a calculation result as a schematic AnyBitmap image.
 */
using Talrovel.KTS.Contracts.Result;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsSchemaBuilder
    {
        AnyBitmap GetSchemaAsBitmap(BerechnungsErgebnis berechnungsErgebnis);
    }
}
