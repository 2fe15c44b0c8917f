/*
 * Draws the thermo tank of a result as a bitmap, using a generator created per call for the given
 * culture.
 */
namespace Talrovel.KTS.API
{
	using System.Globalization;

	using Talrovel.KTS.Contracts;
	using Talrovel.KTS.Contracts.Result;
	using Talrovel.KTS.Services.Visualization.Thermotank;

	using IronSoftware.Drawing;

	public class KtsThermoTankImageBuilder : IKtsThermoTankImageBuilder
    {
	    public AnyBitmap GetThermoTankAsBitmap(BerechnungsErgebnis berechnungsErgebnis, CultureInfo cultureInfo)
	    {
		    var imageGenerator = new ThermoTankImageGenerator(cultureInfo);
		    // Only the thermo tank of the result's assembly is passed to the generator.
		    return imageGenerator.CreateBitmap(berechnungsErgebnis.KtsBaugruppe.ThermoTank);
	    }
    }
}
