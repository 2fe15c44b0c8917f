/*
 * Maps a thermostat head's control deviation to a product-series group identifier. When a callback
 * is given, the deviation comes from it instead of from the head's own property.
 */
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class HatThermostatKopfExtensions
    {
        public static string GetProduktfolgenGruppenId(this IHatThermostatKopf hatThermostatKopf, Func<double?> getRegelDifferenz = null)
        {
            double? regelDifferenz = getRegelDifferenz != null ? getRegelDifferenz() : hatThermostatKopf.RegelDifferenz;

            if (regelDifferenz == 1)
            {
                return "THERMOSTATKOPF1K";
            }
            if (regelDifferenz == 2)
            {
                return "THERMOSTATKOPF2K";
            }

            // Any value other than 1 or 2, including null, is rejected here.
            throw new ArgumentException("Interner Fehler: Regeldifferenz nicht bestimmt");
        }
    }
}
