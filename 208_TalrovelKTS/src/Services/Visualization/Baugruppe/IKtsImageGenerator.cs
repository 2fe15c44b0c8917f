/*
 * Contract producing System.Drawing bitmaps. ThermoBox and ThermoTank images depend on
 * BerechnungsOptionen, the Heizkreis image on a three-way-valve flag, and two more images take no
 * input.
 */
using System.Drawing;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
  public interface IKtsImageGenerator
  {
    Bitmap GenerateTrinkwassererwärmerImage(ThermoBox thermoBox, BerechnungsOptionen berechnungsOptionen);
    Bitmap GenerateEnergiespeicherImage(ThermoTank thermoTank, BerechnungsOptionen berechnungsOptionen);
    Bitmap GenerateHeizkreisImage(bool mitDreiwegeVentil);
    Bitmap GenerateNoPreviewImage();
    Bitmap GenerateWärmeerzeugerImage();
  }
}
