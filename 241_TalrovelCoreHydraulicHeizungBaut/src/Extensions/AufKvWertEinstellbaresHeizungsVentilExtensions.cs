/*
 * Looks up the valve setting that matches a valve's actual Kv value, using the Kv characteristic
 * curve of the valve's product.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions
{
    public static class AufKvWertEinstellbaresHeizungsVentilExtensions
    {
        public static VentilEinstellung TryGetVentilEinstellung(this IAufKvWertEinstellbaresHeizungsVentil einstellbaresHeizungsRegulierVentil)
        {
            // Without an actual Kv value or a product there is nothing to look up, so the result
            // is null instead of an exception.
            if (!einstellbaresHeizungsRegulierVentil.KvIstWert.HasValue || einstellbaresHeizungsRegulierVentil.Produkt == null)
                return null;

            // The control deviation is passed only when the valve also implements
            // IBauteilMitRegelDifferenz; otherwise null goes to GetKvWertKennlinie.
            return einstellbaresHeizungsRegulierVentil.Produkt
                .GetKvWertKennlinie((einstellbaresHeizungsRegulierVentil as IBauteilMitRegelDifferenz)?.RegelDifferenz)
                .GetVentilEinstellung(einstellbaresHeizungsRegulierVentil.KvIstWert.Value);
        }
    }
}
