/*
 * Contract for drawing a thermo tank bitmap from a calculation result, using a caller-supplied
 * CultureInfo.
 */
using Talrovel.KTS.Contracts.Result;
using IronSoftware.Drawing;
using System.Globalization;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsThermoTankImageBuilder
    {
        AnyBitmap GetThermoTankAsBitmap(BerechnungsErgebnis berechnungsErgebnis, CultureInfo cultureInfo);
    }
}
