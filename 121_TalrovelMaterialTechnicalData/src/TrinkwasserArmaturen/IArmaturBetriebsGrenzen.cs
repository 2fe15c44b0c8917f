using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    /// Operating limits of the flow taken from a valve's characteristic curve.
    /// </summary>
    public interface IArmaturBetriebsGrenzen
    {
        /// <summary>
        /// Gibt das Durchflussminimum und Maximum an 
        /// </summary>
        /// <param name="minimum">Gibt den minimalen Volumendurchfluss wieder</param>
        /// <param name="maximum">Gibt den maximalen Volumendurchfluss wieder</param>
        void GetKennlinienBetriebsGrenzen(out Volumenstrom minimum, out Volumenstrom maximum);
    }
}
