/*
 * Reuses the drinking-water heater connection parsing unchanged and only reports the connection as
 * a fitting connection, where its base reports false.
 */
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse
{
    [System.Serializable]
    public class KaltWasserKühlerGeometrieAnschlussDatenAdapter : TrinkwasserErwärmerGeometrieAnschlussDatenAdapter
    {
        public override bool IsArmaturenAnschluss => true;

        public KaltWasserKühlerGeometrieAnschlussDatenAdapter(
            Anschlussdaten anschlussdaten) : base(anschlussdaten)
        {
        }
    }
}
