/*
 * Declares chart rendering into AnyBitmap images of a requested pixel size and culture. One chart
 * comes from a demand profile and two from a calculation result; the pump chart also takes a pump
 * image.
 */
using System.Globalization;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Result;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsChartFactory
    {
        AnyBitmap GetBedarfsprofilBitmap(Bedarfsprofil bedarfsorofil, int width, int height, CultureInfo cultureInfo);

        AnyBitmap GetSummenlinieBitmap(BerechnungsErgebnis berechnungsErgebnis, int width, int height, CultureInfo cultureInfo);
        AnyBitmap GetPumpenkennlinieBitmap(BerechnungsErgebnis berechnungsErgebnis, AnyBitmap pumpImage, int width, int height, CultureInfo cultureInfo);
    }
}
