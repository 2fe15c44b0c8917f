/*
 * Adds a flap count to the sanitary object data for a floor backflow stop.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt45
{
    public class BodenRückstauVerschlussDaten : SanitärObjektDaten
    {
        public int AnzahlKlappen { get; set; }
    }
}
