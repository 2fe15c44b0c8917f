using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class VerzweigungsSegmentDaten
    {
        /// <summary>
        /// Sets the connection situation found from the drawing; null clears it, as a reset does.
        /// </summary>
        public void SetGezeichneteAnschlussSituation(EinzelwiderstandsKurzzeichen? anschlussSituation)
        {
            AnschlussSituation = anschlussSituation;
        }
    }
}
