/*
 * Handler signature for the thermo box design's calculation event.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Implementation
{
    public delegate void TrinkwasserGalnerelCalculationEventHandler(object sender, TrinkwasserGalnerelCalculationEventArgs e);
}
