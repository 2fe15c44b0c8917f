using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class RohrExtensions
    {
        /// <summary>
        /// Gibt zurück, ob das <see paramref="rohr"/> eine von SuperTube unterstützte Fallleitungsnennweite hat.
        /// </summary>
        public static bool HatSuperTubeFallleitungsNennweite(this IRohr rohr)
        {
            return WirdNennweiteVonBottomTurnUnterstützt(rohr.Nennweite);
        }

        /// <summary>
        /// Gibt zurück, ob eine nennweite von SuperTube unterstützt wird.
        /// </summary>
        public static bool WirdNennweiteVonBottomTurnUnterstützt(int nennweite)
        {
            // Only nominal widths 90 and 100 are accepted; every other width, including
            // intermediate values, returns false.
            return nennweite == 90 || nennweite == 100;
        }
    }
}
